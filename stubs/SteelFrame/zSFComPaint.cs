// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFComPaint: the paint master and the paint-kind master, read from plain files in the master
// folder (ProjectInfo.Sysp1.Master), in the format MasterFile describes:
//
//   SF-Paint.txt      paints:       MstID  Name  Kind        (Kind: an ID of SF-PaintKind.txt)
//   SF-PaintKind.txt  paint kinds:  ID  Name  KindMode       (KindMode: Back, Galvanizing or
//                                                             Alignment, or its number)
//
// A paint or kind the master lacks comes back as an empty record (Kind 0, KindMode Back).
// The tables are read on first use and again whenever Sysp1.Master names another folder.
using System.Collections.Generic;

namespace SteelFrame
{
    public static partial class zSFComPaint
    {
        public static class enm
        {
            /// <summary>塗装の種類 (stored as INTEGER in the chart database)</summary>
            public enum Kind
            {
                Back = 0,
                Galvanizing = 1,
                Alignment = 2,
            }
        }

        public static class typ
        {
            /// <summary>塗装マスタの一行</summary>
            public class Paint
            {
                internal int MstID;
                internal string Name;
                /// <summary>塗装種類ID</summary>
                public int Kind;
            }

            /// <summary>塗装種類マスタの一行</summary>
            public class PaintKind
            {
                internal int ID;
                internal string Name;
                public enm.Kind KindMode;
            }
        }

        private static readonly object mobjLock = new object();
        private static string mstrFolder;
        private static Dictionary<int, typ.Paint> mcolPaint;
        private static Dictionary<int, typ.PaintKind> mcolKind;

        private static void Load()
        {
            lock (mobjLock)
            {
                string strFolder = ProjectInfo.Sysp1.Master ?? string.Empty;
                if (mcolPaint != null && mstrFolder == strFolder) return;
                Dictionary<int, typ.Paint> colPaint = new Dictionary<int, typ.Paint>();
                MasterFile f = MasterFile.Read(MasterFile.PathOf(strFolder, "SF-Paint.txt"));
                while (f.Next())
                {
                    typ.Paint p = new typ.Paint();
                    p.MstID = f.Int("MstID");
                    p.Name = f.Text("Name");
                    p.Kind = f.Int("Kind");
                    colPaint[p.MstID] = p;
                }
                Dictionary<int, typ.PaintKind> colKind = new Dictionary<int, typ.PaintKind>();
                f = MasterFile.Read(MasterFile.PathOf(strFolder, "SF-PaintKind.txt"));
                while (f.Next())
                {
                    typ.PaintKind k = new typ.PaintKind();
                    k.ID = f.Int("ID");
                    k.Name = f.Text("Name");
                    k.KindMode = f.Enm<enm.Kind>("KindMode");
                    colKind[k.ID] = k;
                }
                mcolKind = colKind;
                mcolPaint = colPaint;
                mstrFolder = strFolder;
            }
        }

        public static class Get
        {
            public static typ.Paint PaintDataByMstID(int vintMstID)
            {
                Load();
                typ.Paint p;
                if (mcolPaint.TryGetValue(vintMstID, out p)) return p;
                p = new typ.Paint();
                p.MstID = vintMstID;
                return p;
            }

            public static typ.PaintKind PaintKindData(int vintKindID)
            {
                Load();
                typ.PaintKind k;
                if (mcolKind.TryGetValue(vintKindID, out k)) return k;
                k = new typ.PaintKind();
                k.ID = vintKindID;
                return k;
            }
        }
    }
}
