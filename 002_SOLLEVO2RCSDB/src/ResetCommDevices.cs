/*
 * Persistent XPO row holding a reset command for one registrar channel: the owning Regs, the
 * channel position and the command text, with ID generated by the database on save.
 */
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_DB {
    /// <summary>
    /// Reset command of one registrar channel, stored as hex text.
    /// </summary>
    public class ResetCommDevices : XPLiteObject {
        public ResetCommDevices(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        int fId;
        [Key(true)]
        public int Id {
            get { return fId; }
            set { SetPropertyValue(nameof(Id), ref fId, value); }
        }
        /// <summary>
        /// Channel position within the owning Regs; nothing here checks its range or its uniqueness
        /// per registrar.
        /// </summary>
        int fIndexChannelReg;
        public int IndexChannelReg {
            get { return fIndexChannelReg; }
            set { SetPropertyValue(nameof(IndexChannelReg), ref fIndexChannelReg, value); }
        }
        Regs fReg_Id;
        [Association(@"ResetCommDevicesReferencesRegs")]
        public Regs Reg_Id {
            get { return fReg_Id; }
            set { SetPropertyValue(nameof(Reg_Id), ref fReg_Id, value); }
        }
        string fBString;
        /// <summary>
        /// Unlimited size maps to a text column, so long command strings are not cut to the default
        /// string length.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string BString {
            get { return fBString; }
            set { SetPropertyValue(nameof(BString), ref fBString, value); }
        }
    }
}
