/*
 * Gathers unit data into groups keyed by caller-chosen IDs and writes them into the target drawing
 * document. Element_Add buffers entries until Element_End files them under a key, and a repeated
 * key merges into the same group. Unit_Add and Unit_End do the same for groups whose entries are
 * other keys. WriteUnit adds the element groups first and then the referencing groups. After that
 * it links each reference to the document ID assigned to its key.
 */
using System.Collections.Generic;

namespace LN
{
	public class zLNDrawUnit
	{
		public SteelFrame.DrawingDocument Target {
			set {
				mobjF6x = value;
			}
		}

		private List<SteelFrame.DrawingDocument.DocumentTypes.UnitData> mTmpUnit;
		private List<int> mTmpUnlUnit;

		private SteelFrame.DrawingDocument mobjF6x;

		/// <summary>
		/// Maps a caller key to its index in mUnit, so a repeated key in Element_End appends to the
		/// existing unit instead of adding another.
		/// </summary>
		private Dictionary<int,int> mUnitID = new Dictionary<int, int>();
		private List<SteelFrame.DrawingDocument.DocumentTypes.Unit> mUnit = new List<SteelFrame.DrawingDocument.DocumentTypes.Unit>();
		private Dictionary<int,int> mUnlID = new Dictionary<int, int>();
		private List<Records.UnitRecord> mUnl = new List<Records.UnitRecord>();
		private List<int> mAddDataID = new List<int>();

		public zLNDrawUnit()
		{
			Initialize();
		}
		public zLNDrawUnit(ref SteelFrame.DrawingDocument vobjF6x) : this()
		{
			mobjF6x = vobjF6x;
		}

		public void Initialize()
		{
			mUnitID.Clear();
			mUnit.Clear();
			mUnlID.Clear();
			mUnl.Clear();
			mAddDataID.Clear();
		}

		public void Element_Add(SteelFrame.DrawingDocument.DocumentEnums.UnitDataKind venmKind, int vintID)
		{
			if (mTmpUnit == null) {
				mTmpUnit = new List<SteelFrame.DrawingDocument.DocumentTypes.UnitData>();
			}
			var objData = new SteelFrame.DrawingDocument.DocumentTypes.UnitData(venmKind,vintID);
			mTmpUnit.Add(objData);
		}

		public void Element_End(int vintKeyID,string vstrName,long vlngExtend)
		{
			if (mTmpUnit == null) {
				return;
			}
			int intUnitIndex;
			if (mUnitID.TryGetValue(vintKeyID,out intUnitIndex)) {
				mUnit[intUnitIndex].Data.AddRange(mTmpUnit);
			} else {
				var objUnit = new SteelFrame.DrawingDocument.DocumentTypes.Unit();
				objUnit.ID = 0;
				objUnit.Name = vstrName;
				objUnit.Extend = vlngExtend;
				objUnit.Data.AddRange(mTmpUnit);

				mUnit.Add(objUnit);
				mUnitID.Add(vintKeyID,mUnit.Count - 1);
			}
			mTmpUnit = null;
		}

		/// <summary>
		/// Files the buffered entries under key 0, writes everything gathered so far, then clears
		/// the groups. mAddDataID is not cleared, so IDs from earlier writes remain.
		/// </summary>
		public void Element_End(string vstrName,long vlngExtend)
		{
			if (mTmpUnit == null) {
				return;
			}
			Element_End(0,vstrName,vlngExtend);
			WriteUnit();
			mUnitID.Clear();
			mUnit.Clear();
			mUnlID.Clear();
			mUnl.Clear();
		}

		public void Unit_Add(int vintKeyID)
		{
			if (mTmpUnlUnit == null) {
				mTmpUnlUnit = new List<int>();
			}
			mTmpUnlUnit.Add(vintKeyID);
		}

		public void Unit_End(int vintKeyID,string vstrName,long vlngExtend)
		{
			int intUnlIndex;
			if (mUnlID.TryGetValue(vintKeyID,out intUnlIndex)) {
				mUnl[intUnlIndex].KeyID.AddRange(mTmpUnlUnit);
			} else {
				var objUnl = new Records.UnitRecord();
				objUnl.ID = 0;
				objUnl.Name = vstrName;
				objUnl.Extend = vlngExtend;
				objUnl.KeyID.AddRange(mTmpUnlUnit);

				mUnl.Add(objUnl);
				mUnlID.Add(vintKeyID,mUnl.Count - 1);
			}
			mTmpUnlUnit = null;
		}

		public void WriteUnit()
		{
			for (var i = 0;i < mUnit.Count;i++) {
				var objUnit = mUnit[i];
				var intID = mobjF6x.Real.Add(ref objUnit);
				objUnit.ID = intID;
				mAddDataID.Add(intID);
			}
			for (var i = 0;i < mUnl.Count;i++) {
				var objUnit = new SteelFrame.DrawingDocument.DocumentTypes.Unit();
				objUnit.Name = mUnl[i].Name;
				objUnit.Extend = mUnl[i].Extend;
				for (var j = 0;j < mUnl[i].KeyID.Count;j++) {
					// Adds one placeholder entry of kind Unit per key, with ID 0. The real IDs are
					// filled in by the next loop, once every group has a document ID.
					var objData = new SteelFrame.DrawingDocument.DocumentTypes.UnitData(SteelFrame.DrawingDocument.DocumentEnums.UnitDataKind.Unit,0);
					objUnit.Data.Add(objData);
				}
				var intID = mobjF6x.Real.Add(ref objUnit);

				mUnl[i].ID = intID;
				mAddDataID.Add(intID);
			}

			// This second pass is needed because a key may name a referencing group that is only
			// added later in the loop above. Referencing groups are searched first, then element
			// groups, and a key found in neither keeps ID 0. For example, keys [5,7], where 5 is
			// an element group with ID 12 and 7 is a referencing group with ID 20, give entries 12
			// and 20.
			for (var i = 0;i < mUnl.Count;i++) {
				var objUnit = new SteelFrame.DrawingDocument.DocumentTypes.Unit();
				mobjF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.ID,mUnl[i].ID,ref objUnit);

				objUnit = new SteelFrame.DrawingDocument.DocumentTypes.Unit(ref objUnit);
				for (var j = 0;j < mUnl[i].KeyID.Count;j++) {
					int intUnlIndex;
					if (mUnlID.TryGetValue(mUnl[i].KeyID[j],out intUnlIndex)) {
						objUnit.Data[j].ID = mUnl[intUnlIndex].ID;
					} else {
						if (mUnitID.TryGetValue(mUnl[i].KeyID[j],out intUnlIndex)) {
							objUnit.Data[j].ID = mUnit[intUnlIndex].ID;
						}
					}
				}
				mobjF6x.Real.Edit(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.ID,mUnl[i].ID,ref objUnit);
			}
		}

		public void Get_AddDataID(out List<int> rcolDataID)
		{
			// Hands out the internal list itself, so later writes and Initialize change what the
			// caller holds.
			rcolDataID = mAddDataID;
		}
		private static class Records
		{
			public class UnitRecord
			{
				public int ID;
				public string Name;
				public long Extend;
				public List<int> KeyID;
				public UnitRecord()
				{
					ID = 0;
					Name = "";
					Extend = 0;
					KeyID = new List<int>();
				}
			}
		}
	}
}
