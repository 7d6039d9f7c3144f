using System;
using System.Data;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Typed data set of device descriptions (devices.xml, rcx_dev.xml), shared by the configurator,
    /// the description editor and the project manager. Every caller reaches tables and columns by
    /// name (Tables["LParams"], row["Name"], RowFilter, grid DataPropertyName), so only the schema
    /// is built here. Column types follow how the callers assign and compare values:
    /// lookup ids shown in grid combo boxes have the same type as the columns that refer to them,
    /// and Vid_dev / Vid_dev_Conf ids are UInt16 because F_DescDrv unboxes SelectedValue as UInt16.
    /// Column order counts: dataBaseReadRecords_form reads the LParams name as column 4.
    /// </summary>
    public class DS_Devices : DataSet
    {
        public DS_Devices()
        {
            DataSetName = "DS_Devices";
            Prefix = "";
            Namespace = "http://tempuri.org/DS_Devices.xsd";
            EnforceConstraints = true;
            SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;

            Type i = typeof(int), s = typeof(string), b = typeof(byte), u = typeof(ushort), h = typeof(short);
            AddTable("Devices", "Id", i, "Name", s, "TypeDevice", b, "Def_TimeOut", u, "Def_NumTry", b, "Def_Speed", b,
                "Def_Format", b, "Def_Stop", b, "Vid_dev", u, "Vid_dev_Conf", u, "IsUse", b);
            AddTable("Params", "Id", i, "Id_Dev", i, "Name", s, "TypePar", b, "Offset", i, "Len", i, "InName", typeof(bool),
                "Obj_Vol", i, "AttrType", h);
            AddTable("SubParams", "Id", i, "Id_P", i, "Name", s, "ValCount", i, "Bit_B", b, "Bit_E", b, "Str_val", s);
            // Name is shown only by the delete confirmation of F_DescDrv.
            AddTable("SubValue", "Id", i, "Id_SP", i, "SValue", s, "Name", s);
            AddTable("LDevices", "Id", i, "Id_Dev", i, "Cod", b, "Name", s, "Rcx_TypeBD", b, "Rcx_IdxBD", b, "Rcx_IdxDev", u);
            AddTable("LParams", "Id", i, "Id_LD", i, "Idx", i, "Id_Type", b, "Name", s, "Len", u, "CalcType", b, "ValType", b,
                "EI_Code", b, "Mult", typeof(double), "Rcx_Len", u, "Rcx_offset", u, "Rcx_Type", s);
            AddTable("DopParams", "Id", i, "Id_LD", i, "Name", s, "TypePar", b, "Offset", i, "Len", i);
            AddTable("DopSubParams", "Id", i, "Id_P", i, "Name", s, "ValCount", i, "Bit_B", b, "Bit_E", b, "Str_val", s);
            AddTable("DopSubValue", "Id", i, "Id_SP", i, "SValue", s, "Name", s);
            // Reference books.
            AddTable("ParamType", "id_type", b, "EnName", s, "RusName", s, "InOut", b);
            AddTable("CalcType", "Id", b, "Name", s);
            AddTable("ValType", "Id", b, "Name", s);
            AddTable("EI", "Id", b, "Id_VT", b, "Code", b, "Name", s);
            AddTable("Vid_dev", "Id", u, "Name", s);
            AddTable("Vid_dev_Conf", "Id", u, "Name", s);
            AddTable("AttrType", "Id", h, "Name", s);
            // RCX import from a .bas file (F_ImportRCX).
            AddTable("BASFile", "Id", u, "STRRec", s, "Idx_BD", s, "Offset", s, "TypePar", s);
            AddTable("RCXGroup", "Id", u, "Name", s);
            AddTable("RecInGroup", "Bas_Id", u, "Group_Id", u);
        }

        /// <summary>Adds a table with columns given as name/type pairs.</summary>
        private void AddTable(string name, params object[] columns)
        {
            DataTable t = Tables.Add(name);
            for (int k = 0; k < columns.Length; k += 2)
                t.Columns.Add((string)columns[k], (Type)columns[k + 1]);
        }
    }
}
