/*
 * Maps one XPO row keyed by the pair Id_F and Id_L, with name, length, index, channel, route and
 * selection columns. It is an XPLiteObject with no associations, and the caller sets both key
 * parts before saving.
 */
namespace SOLLEVO._2RCS_DB {
	using System;
	using DevExpress.Xpo;
	using DevExpress.Data.Filtering;
	using DevExpress.Xpo.DB;
	using System.Drawing;
	
	public class FLD_Temp : XPLiteObject {
		/// <summary>
		/// Composite key. The Persistent names store the two parts as the columns Id_F and Id_L,
		/// and only the pair identifies a row: (3, 7) and (3, 8) are two different rows.
		/// </summary>
		public struct CompoundKey1Struct {
			[Persistent("Id_F")]
			public Int32 Id_F;
			[Persistent("Id_L")]
			public Int32 Id_L;
		}
		[Persistent]
		[Key]
		public CompoundKey1Struct CompoundKey1;
		public FLD_Temp(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		Int32 fChanel;
		public Int32 Chanel {
			get { return fChanel; }
			set { SetPropertyValue<Int32>("Chanel", ref fChanel, value); }
		}
		string fF_name;
		[Size(255)]
		public string F_name {
			get { return fF_name; }
			set { SetPropertyValue<string>("F_name", ref fF_name, value); }
		}
		Int32 fInd;
		public Int32 Ind {
			get { return fInd; }
			set { SetPropertyValue<Int32>("Ind", ref fInd, value); }
		}
		bool fIsSel;
		public bool IsSel {
			get { return fIsSel; }
			set { SetPropertyValue<bool>("IsSel", ref fIsSel, value); }
		}
		string fL_Name;
		[Size(255)]
		public string L_Name {
			get { return fL_Name; }
			set { SetPropertyValue<string>("L_Name", ref fL_Name, value); }
		}
		Int32 fLen;
		public Int32 Len {
			get { return fLen; }
			set { SetPropertyValue<Int32>("Len", ref fLen, value); }
		}
		Int32 fRout;
		public Int32 Rout {
			get { return fRout; }
			set { SetPropertyValue<Int32>("Rout", ref fRout, value); }
		}
	}

}
