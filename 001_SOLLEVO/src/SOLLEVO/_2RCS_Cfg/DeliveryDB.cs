/*
 * Loads and stores a register's delivery list through the XPO session of a DBMClass. It converts
 * between Delivery rows and DeliveryDescription objects, which hold a delivery's bytes and the Id
 * of its DB. Each public method first looks up the Regs row by Id and returns null or false if it
 * is absent. GetDelivery decodes each row's BString with helper.transliteStringToHEX, and
 * SaveDelivery encodes it back with helper.ByteArrayToString, matching rows to list items by
 * position.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using DevExpress.Xpo;

using System.IO.Ports;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    class DeliveryDB
    {
        public XPCollection<DB> GetBasesList(DBMClass dbmClass, int indexChannelReg, int regId)
        {
            Regs reg = new XPQuery<Regs>(dbmClass._MainSession)
                            .FirstOrDefault(r => r.Id == regId);
            if (reg == null)
                return null;

            return reg.DBs;
        }

        /// <summary>
        /// Any exception while reading, including one from the string conversion, yields null, the
        /// same result as a missing register.
        /// </summary>
        public List<DeliveryDescription> GetDelivery(DBMClass dbmClass, int regId)
        {
            try
            {
                Regs reg = new XPQuery<Regs>(dbmClass._MainSession)
                                .FirstOrDefault(r => r.Id == regId);
                if (reg == null)
                    return null;

                XPCollection<Delivery> deliveries = reg.Deliveries;
                List<DeliveryDescription> deliveriesDescription = new List<DeliveryDescription>();

                foreach (Delivery delivery in deliveries)
                {
                    deliveriesDescription.Add(new DeliveryDescription() 
                    { ByteDescription = helper.transliteStringToHEX(delivery.BString).ToList(), IndexDB = delivery.DB_Id.Id });
                }
                return deliveriesDescription;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Overwrites the register's deliveries so they mirror the given list. Returns false if the
        /// register is missing or any step throws.
        /// </summary>
        public bool SaveDelivery(DBMClass dbmClass, int regId, List<DeliveryDescription> deliveries)
        {
            try
            {
                Regs reg = new XPQuery<Regs>(dbmClass._MainSession)
                               .FirstOrDefault(r => r.Id == regId);
                if (reg == null)
                    return false;

                XPCollection<Delivery> dbDeliveries = reg.Deliveries;
                Delivery dbDelivery;
                for (int i = 0; i < deliveries.Count; i++)
                {
                    // Items beyond the stored rows get a new row from AddDelivery, which commits
                    // on its own before this loop ends.
                    if (i >= dbDeliveries.Count)
                        dbDelivery = AddDelivery(dbmClass, i, reg);
                    else
                        dbDelivery = dbDeliveries[i];

                    dbDelivery.BString = helper.ByteArrayToString(deliveries[i].ByteDescription.ToArray());
                    // First throws when no DB of this register has the item's IndexDB, and the
                    // catch turns that into false.
                    dbDelivery.DB_Id = reg.DBs.First(d => d.Id == deliveries[i].IndexDB);
                }

                if (dbDeliveries.Count > deliveries.Count)
                {
                    // Trims surplus rows from the end. With 2 items and 5 rows, index is 1,
                    // maxIndex is 4 and deleteCount is 3, so rows 4, 3 and 2 are removed.
                    int index = deliveries.Count - 1;
                    int maxIndex = dbDeliveries.Count - 1;
                    int deleteCount = maxIndex - index;
                    for (int i = 0; i < deleteCount; i++)
                    {
                        dbDeliveries.Remove(dbDeliveries[maxIndex]);
                        maxIndex--;
                    }
                }

                dbmClass.Commit();

                return true;
            }
            catch
            {
                return false;
            }
        }

        private Delivery AddDelivery(DBMClass dbmClass, int index, Regs reg)
        {
            Delivery newDelivery = new Delivery(dbmClass._MainSession);
            // The Id is one above the current maximum for Delivery; Idx keeps the list position
            // the row was created for.
            newDelivery.Id = dbmClass.Get_MaxId(typeof(Delivery)) + 1;

            newDelivery.Idx = index;
            newDelivery.Reg_Id = reg;

            XPCollection collDeliveries = new XPCollection(typeof(Delivery));
            collDeliveries.Add(newDelivery);

            dbmClass.Commit();

            return newDelivery;
        }
    }

    /// <summary>
    /// Carries one delivery between DeliveryDB and its callers. SaveDelivery succeeds only if
    /// IndexDB matches the Id of one of the register's DBs.
    /// </summary>
    class DeliveryDescription
    {
        int _indexDB;
        List<byte> _byteDescription;

        public int IndexDB
        {
            get { return _indexDB; }
            set { _indexDB = value; }
        }

        public List<byte> ByteDescription
        {
            get { return _byteDescription; }
            set { _byteDescription = value; }
        }
    }
}
