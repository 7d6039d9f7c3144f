/*
 * Maps one XPO table whose rows carry a code, a name and an optional ValType reference. Lparams
 * rows point back to it through LparamsReferencesEI. Id is not generated, so the caller must set
 * it before saving.
 */
namespace SOLLEVO._2RCS_DB {
	using DevExpress.Xpo;
	using DevExpress.Data.Filtering;
	
	public class EI : XPBaseObject {
		public EI(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		int fCode;
		public int Code {
			get { return fCode; }
			set { SetPropertyValue<int>("Code", ref fCode, value); }
		}
		int fId;
		[Key]
		public int Id {
			get { return fId; }
			set { SetPropertyValue<int>("Id", ref fId, value); }
		}
		ValType fId_VT;
		[Association("EIReferencesValType")]
		public ValType Id_VT {
			get { return fId_VT; }
			set { SetPropertyValue<ValType>("Id_VT", ref fId_VT, value); }
		}
		string fName;
		[Size(255)]
		public string Name {
			get { return fName; }
			set { SetPropertyValue<string>("Name", ref fName, value); }
		}
		/// <summary>
		/// Collection side of LparamsReferencesEI. It holds each Lparams whose EI_Code is this
		/// object, and the association name must stay the same on both sides.
		/// </summary>
		[Association("LparamsReferencesEI", typeof(Lparams))]
		public XPCollection<Lparams> LparamsCollection { get { return GetCollection<Lparams>("LparamsCollection"); } }
	}

}
