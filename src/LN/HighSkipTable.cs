/*
 * Builds an in-memory table that, for two H-shaped members joined by bolts and a gusset plate,
 * returns a stored Value holding a count and two dimensions. The constructor runs CreateLookup
 * once. It fills Lookup_List with rows keyed by main section string, child section string, bolt
 * diameter, bolt count and gusset thickness. It also fills Lookup_NearSize with pairs that send
 * nearby section strings to table sections. Get_HighSkipValue turns both members into section
 * strings and swaps any listed near size. It then tries an exact row, falls back to a row that
 * differs only by a larger bolt count, and otherwise returns null.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Geometry;
using SteelFrame;

namespace LN
{
    /// <summary>
    /// Only CreateLookup writes the two dictionaries, and only the constructor calls it, so every
    /// instance builds and holds its own full table. Get_HighSkipValue only reads Lookup_List and
    /// Lookup_NearSize and never changes them.
    /// </summary>
    public class HighSkipTable
    {
        /// <summary>
        /// Rows of the table. Keys are compared by value through Key.Equals and Key.GetHashCode, so
        /// a lookup key built from the same five fields finds a row even though it is a different
        /// object. Key is a class with public fields, and the dictionary keeps the key object it
        /// was given. Changing a stored key after Add leaves it filed under its old hash, so stored
        /// keys must be treated as read-only.
        /// </summary>
        private Dictionary<Records.Key, Records.Value> Lookup_List;
        /// <summary>
        /// key => [Key]
        /// </summary>
        private Dictionary<string, string> Lookup_NearSize;

        /// <summary>
        /// Assigned only after CreateLookup returns. If building the table throws, the constructor
        /// throws too and no object is handed out, so a half-built table is never reachable through
        /// this class.
        /// </summary>
        private bool FInstance;

        /// <summary>
        /// Reads FInstance, which nothing in the class ever sets back to false. On any object whose
        /// constructor finished, it reads true.
        /// </summary>
        public bool IsInstance { get { return FInstance; } }

        /// <summary>
        /// Builds both lookups eagerly. Every Get_HighSkipValue call on the object therefore works
        /// against a complete table, and the cost of all the Add calls is paid once per instance
        /// rather than per lookup.
        /// </summary>
        public HighSkipTable()
        {
            // CreateLookup has to run first. Both dictionaries stay null until it assigns them,
            // and FInstance should only turn true once the table exists.
            this.CreateLookup();
            this.FInstance = true;
        }

        /// <summary>
        /// Works in three stages. First it makes section strings for the table's H sizes, then
        /// child templates for each child size. Then each main-size region copies those templates,
        /// sets main size and gusset thickness, and adds the copy with its Value. The near-size map
        /// comes last. Every row goes through Dictionary.Add, which throws ArgumentException on a
        /// key equal to one already present, so a new row needs a combination of the five fields
        /// not yet used.
        /// </summary>
        private void CreateLookup()
        {
            // Each table section is kept only as the string Create_BzSize returns for these
            // numbers. A member later matches a row only when Get_HighSkipValue produces the
            // identical string from its Shape, WH, FH, WT and FT, directly or after a near-size
            // swap.
            string size150 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 150, 75, 5, 7);
            // This first group runs from H150 up to H600. It is used both for main sizes and,
            // through the template arrays below, for child sizes.
            string size200 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 200, 100, 5.5, 8);
            string size250 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 250, 125, 6, 9);
            string size300 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 300, 150, 6.5, 9);
            string size350 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 350, 175, 7, 11);
            string size400 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 400, 200, 8, 13);
            string size450 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 450, 200, 9, 14);
            string size500 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 500, 200, 10, 16);
            string size600 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 600, 200, 11, 17);

            // Second group of table sections, with flange widths of 250 or 300 against 75 to 200
            // in the first group. They appear only as main sizes: none of the child template
            // arrays is built from them.
            string size340 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 340, 250, 9, 14);
            string size390 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 390, 300, 10, 16);
            string size440 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 440, 300, 11, 18);
            string size488 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 488, 300, 11, 18);
            string size588 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 588, 300, 12, 20);
            string size700 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 700, 300, 13, 24);
            string size800 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 800, 300, 14, 26);
            string size900 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 900, 300, 16, 28);

            // Child templates. Main_BzSize is empty and Gusset_Thick is 0 here, and both are
            // overwritten on every copy before it is added, so only the child size, bolt diameter
            // and bolt count come from these. Within each array every template has a different
            // bolt diameter.
            Records.Key[] a_150 = new Records.Key[] { new Records.Key("", size150, 16, 2, 0) };
            Records.Key[] a_200 = new Records.Key[] { new Records.Key("", size200, 16, 2, 0) };
            // H250 children carry two layouts: diameter 20 with count 2, and diameter 16 with
            // count 3. Every loop over this array therefore adds two rows per gusset thickness,
            // one per layout.
            Records.Key[] a_250 = new Records.Key[] { new Records.Key("", size250, 20, 2, 0), new Records.Key("", size250, 16, 3, 0) };
            Records.Key[] a_300 = new Records.Key[] { new Records.Key("", size300, 20, 3, 0) };
            Records.Key[] a_350 = new Records.Key[] { new Records.Key("", size350, 20, 4, 0) };
            Records.Key[] a_400 = new Records.Key[] { new Records.Key("", size400, 20, 4, 0) };
            // Bolt counts rise with child size. They go from count 2 for H150 and H200, through 3
            // and 4 for H300 to H400, to count 5 here for H450 and H500, all at diameter 20 from
            // H300 up.
            Records.Key[] a_450 = new Records.Key[] { new Records.Key("", size450, 20, 5, 0) };
            Records.Key[] a_500 = new Records.Key[] { new Records.Key("", size500, 20, 5, 0) };
            // Same pattern as a_250: diameter 20 with count 6 and diameter 22 with count 5. No
            // array repeats a diameter, so across the table each main, child, diameter and gusset
            // combination has one bolt count, and the fallback in Get_HighSkipValue can match at
            // most one row.
            Records.Key[] a_600 = new Records.Key[] { new Records.Key("", size600, 20, 6, 0), new Records.Key("", size600, 22, 5, 0) };

            // The row dictionary is created only now, after the strings and templates, and is
            // filled in the fixed order of the regions that follow.
            Lookup_List = new Dictionary<Records.Key, Records.Value>();

            #region "H size"

            // Main H300 takes children H150 to H250 only, with gusset thicknesses 6 and 9. All its
            // rows hold Count 1 with SecondDimension 0. A lookup for gusset 12 under this main
            // size, or for a child of H300 or larger, finds no row and returns null, because the
            // fallback also needs the same gusset and child.
            string H_Size_300 = size300;

            // A fresh copy per row matters because Lookup_List keeps the key object itself.
            // Editing one object for the second row would alter the first stored key after it was
            // hashed. The template arrays also stay unchanged, so later regions still start from
            // the same child fields.
            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_300;
                item1.Gusset_Thick = 6;
                // Worked lookup: main H300, child H150, bolt diameter 16, count 2 and gusset 6
                // build a key equal to this row, so Get_HighSkipValue returns this Value with
                // Count 1 and FirstDimension 110.
                value = new Records.Value(1, 110, 0);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_300;
                item1.Gusset_Thick = 9;
                // The thicker gusset 9 gets FirstDimension 100, against 110 for gusset 6 with the
                // same child. Both rows keep Count 1.
                value = new Records.Value(1, 100, 0);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_300;
                item1.Gusset_Thick = 6;
                value = new Records.Value(1, 110, 0);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_300;
                item1.Gusset_Thick = 9;
                value = new Records.Value(1, 100, 0);
                Lookup_List.Add(item1, value);
            }

            // With two templates in a_250, this body runs twice and adds four rows under H300:
            // gusset 6 and 9 for each of the two bolt layouts.
            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_300;
                item1.Gusset_Thick = 6;
                // Child H250 rows under H300 use 160 at gusset 6 and 130 at gusset 9. Both a_250
                // templates pass through this body, so the diameter 20 count 2 layout and the
                // diameter 16 count 3 layout receive the same numbers for a given gusset.
                value = new Records.Value(1, 160, 0);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_300;
                item1.Gusset_Thick = 9;
                value = new Records.Value(1, 130, 0);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // Main H350 adds child H300, which has only a gusset 9 row. From here on, gusset 6
            // rows exist only for children H150, H200 and H250, so a larger child asked with
            // gusset 6 returns null under every main size.
            string H_Size_350 = size350;

            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_350;
                item1.Gusset_Thick = 6;
                // Here gusset 6 gets Count 2 while gusset 9 in the same loop gets Count 1. A
                // thicker gusset can therefore map to a smaller Count, and callers cannot assume
                // the result grows with thickness.
                value = new Records.Value(2, 80, 60);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_350;
                item1.Gusset_Thick = 9;
                value = new Records.Value(1, 120, 0);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_350;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 80, 60);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_350;
                item1.Gusset_Thick = 9;
                value = new Records.Value(1, 120, 0);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_350;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 90, 50);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_350;
                item1.Gusset_Thick = 9;
                value = new Records.Value(1, 130, 0);
                Lookup_List.Add(item1, value);
            }

            // Loops for children larger than H250 set only gusset 9 in this region. The single row
            // they add has no gusset 6 partner.
            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_350;
                item1.Gusset_Thick = 9;
                // Child H300 under H350 gives Value(1, 180, 0), the largest FirstDimension among
                // the Count 1 rows.
                value = new Records.Value(1, 180, 0);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // Main H400 takes children up to H350, and every row in this region holds Count 2.
            // Near sizes whose target is size400 also read these rows after the swap in
            // Get_HighSkipValue.
            string H_Size_400 = size400;

            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_400;
                item1.Gusset_Thick = 6;
                // Children H150 and H200 at gusset 6 get Value(2, 80, 80) here. Each Add creates
                // its own Value instance, even where the numbers repeat across rows.
                value = new Records.Value(2, 80, 80);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_400;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 70);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_400;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 80, 80);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_400;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 70);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_400;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 90, 70);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_400;
                item1.Gusset_Thick = 9;
                // For child H250, gusset 6 and gusset 9 hold the same numbers, (2, 90, 70). That
                // is also what H150 and H200 get at gusset 9 in this region.
                value = new Records.Value(2, 90, 70);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_400;
                item1.Gusset_Thick = 9;
                // Child H300 under H400 gets (2, 100, 60), gusset 9 only.
                value = new Records.Value(2, 100, 60);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_350.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_400;
                item1.Gusset_Thick = 9;
                // Child H350 gets FirstDimension 130 with SecondDimension 40. It is the smallest
                // SecondDimension among the Count 2 rows of this region.
                value = new Records.Value(2, 130, 40);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // Main H450 adds child H400, again at gusset 9 only. Children H150 to H250 get
            // SecondDimension 90 at both gusset thicknesses.
            string H_Size_450 = size450;

            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_450;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 80, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_450;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_450;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 80, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_450;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_450;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 90, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_450;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_450;
                item1.Gusset_Thick = 9;
                // Child H300 under H450 holds (2, 100, 80), and only gusset 9 exists for it here.
                value = new Records.Value(2, 100, 80);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_350.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_450;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 130, 60);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_400.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_450;
                item1.Gusset_Thick = 9;
                // Children H350 and H400 share Value(2, 130, 60) under H450.
                value = new Records.Value(2, 130, 60);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // Main H500 is the first main size with gusset 12 rows. Children H150 to H250 each get
            // gussets 6, 9 and 12, and children H300 to H450 get 9 and 12. Requests with gusset 12
            // under the smaller main sizes above find nothing.
            string H_Size_500 = size500;

            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 12;
                // Gusset 12 gives Value(2, 110, 90). Example: main H500, child H200, diameter 16,
                // count 2 and gusset 12 return this row's Count 2, 110 and 90.
                value = new Records.Value(2, 110, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 9;
                // Child H300 under H500 has rows for both gusset 9 and 12, unlike under H450,
                // where only gusset 9 exists.
                value = new Records.Value(2, 100, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_350.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 130, 80);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_400.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 130, 80);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_450.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 9;
                // Under H500 the gusset 12 FirstDimension is 110 for children up to H400, while
                // child H450 gets 130 at gusset 12 and 150 at gusset 9.
                value = new Records.Value(2, 150, 60);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_500;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 130, 80);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // Main H600 takes children up to H500, with no H600 child rows. Gusset 6 rows are
            // Count 3 here, and child H500 appears only with gusset 12.
            string H_Size_600 = size600;

            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 6;
                // Value(3, 80, 90). None of the earlier regions holds a Count above 2, so H600
                // with a gusset 6 plate is where Count 3 first appears in the listing.
                value = new Records.Value(3, 80, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 100, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 120);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 6;
                value = new Records.Value(3, 80, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 100, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 120);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 6;
                value = new Records.Value(3, 80, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 100, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 120);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 100, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 120);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_350.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 130, 110);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 120);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_400.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 130, 110);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 120);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_450.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 150, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 130, 110);
                Lookup_List.Add(item1, value);
            }

            // Child H500 gets a single gusset 12 row, keyed by its one layout of diameter 20 and
            // count 5.
            for (int i = 0; i < a_500.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_500[i]);
                item1.Main_BzSize = H_Size_600;
                item1.Gusset_Thick = 12;
                // Example: main H600, child H500, diameter 20, count 5 and gusset 12 return (2,
                // 130, 110). The same request with gusset 9 matches no row, exactly or in the
                // fallback, because the fallback keeps the gusset, so it returns null.
                value = new Records.Value(2, 130, 110);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // Main H340 holds exactly the children, gussets and Values of the H350 block, but as
            // its own section string it needs its own rows. No Lookup_NearSize entry leads to
            // size340, so only an exact H340 string reaches them.
            string H_Size_340_CH = size340;

            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_340_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 80, 60);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_340_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(1, 120, 0);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_340_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 80, 60);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_340_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(1, 120, 0);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_340_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 90, 50);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_340_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(1, 130, 0);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_340_CH;
                item1.Gusset_Thick = 9;
                // Same single gusset 9 row for child H300 as under H350: Value(1, 180, 0).
                value = new Records.Value(1, 180, 0);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // Main H390 takes children H150 to H400. Against H400, it differs for children H150
            // and H200 at gusset 6, with SecondDimension 70 instead of 80. Unlike H400, it also
            // accepts child H400.
            string H_Size_390_CH = size390;

            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_390_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 80, 70);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_390_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 70);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_390_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 80, 70);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_390_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 70);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_390_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 90, 70);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_390_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 70);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_390_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 100, 60);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_350.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_390_CH;
                item1.Gusset_Thick = 9;
                // Children H350 and H400 share Value(2, 130, 40) under H390, the same as child
                // H350 under H400.
                value = new Records.Value(2, 130, 40);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_400.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_390_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 130, 40);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // Main H440 takes children up to H450, and from H300 up each child has only a gusset 9
            // row. It has no gusset 12 rows at all.
            string H_Size_440_CH = size440;

            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_440_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 80, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_440_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 80);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_440_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 80, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_440_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 80);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_440_CH;
                item1.Gusset_Thick = 6;
                // For child H250 at gusset 6 the Value is (2, 90, 80), not the (2, 80, 90) used
                // for H150 and H200 at the same gusset.
                value = new Records.Value(2, 90, 80);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_440_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 80);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_440_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 100, 80);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_350.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_440_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 130, 60);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_400.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_440_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 130, 60);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_450.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_440_CH;
                item1.Gusset_Thick = 9;
                // Child H450 under H440 gets (2, 150, 40), its only row in this region.
                value = new Records.Value(2, 150, 40);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // H488x300 is the target of the near size 482x300 from Lookup_NearSize, so both section
            // strings end up looking up these rows.
            string H_Size_488_CH = size488;

            // Children H150 to H250 under H488 repeat the H500 block's numbers for all three
            // gussets. For children H300 to H400 the gusset 9 SecondDimension is lower here: 90,
            // 70 and 70, against 100, 80 and 80 under H500.
            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(2, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 9;
                // Child H300 under H488 gets (2, 100, 90) at gusset 9, and shares the common
                // gusset 12 value (2, 110, 90) with the smaller children.
                value = new Records.Value(2, 100, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_350.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 130, 70);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_400.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 130, 70);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 90);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_450.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 150, 60);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 130, 70);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_500.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_500[i]);
                item1.Main_BzSize = H_Size_488_CH;
                item1.Gusset_Thick = 12;
                // Child H500 appears only with gusset 12 under H488, with Value(2, 130, 70),
                // matching child H450 at the same gusset.
                value = new Records.Value(2, 130, 70);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // Main H588 is the first region that loops over a_600. That loop adds two rows, one
            // for diameter 20 with count 6 and one for diameter 22 with count 5, both at gusset 12
            // only.
            string H_Size_588_CH = size588;

            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 6;
                // Gusset 6 rows here hold Value(3, 80, 80), while the H600 block uses (3, 80, 90)
                // for the same children.
                value = new Records.Value(3, 80, 80);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 100, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 120);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(3, 80, 80);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 100, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 120);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(3, 80, 80);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 100, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 120);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 100, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 120);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_350.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 130, 110);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 120);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_400.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 130, 110);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 110, 120);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_450.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(2, 150, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 130, 110);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_500.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_500[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 130, 110);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_600.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_600[i]);
                item1.Main_BzSize = H_Size_588_CH;
                item1.Gusset_Thick = 12;
                // Example: main H588, child H600, diameter 22, count 4 and gusset 12 have no exact
                // row. The fallback finds the count 5 row for diameter 22 and returns (2, 150,
                // 90).
                value = new Records.Value(2, 150, 90);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // Main H700 gives Count 3 to gusset 9 rows as well as gusset 6 rows for every child up
            // to H450. Gusset 12 rows hold Count 2 for all children.
            string H_Size_700_CH = size700;

            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(3, 80, 110);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 120, 150);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(3, 80, 110);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 120, 150);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(3, 80, 110);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 120, 150);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 9;
                // Children H300 to H400 under H700 all share (3, 90, 100) at gusset 9 and (2, 120,
                // 150) at gusset 12, the same as the smaller children.
                value = new Records.Value(3, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 120, 150);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_350.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 120, 150);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_400.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 90, 100);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 120, 150);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_450.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 9;
                // Child H450 is the only child under H700 whose gusset 9 row differs from the
                // rest: (3, 110, 90) against (3, 90, 100).
                value = new Records.Value(3, 110, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 130, 140);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_500.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_500[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 130, 140);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_600.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_600[i]);
                item1.Main_BzSize = H_Size_700_CH;
                item1.Gusset_Thick = 12;
                // Both H600 layouts, diameter 20 count 6 and diameter 22 count 5, get Value(2,
                // 150, 130) here.
                value = new Records.Value(2, 150, 130);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // Main H800 reaches Count 4 for gusset 6 rows. Every gusset 12 row except those for
            // child H600 holds (2, 140, 170).
            string H_Size_800_CH = size800;

            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(4, 80, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 90, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 140, 170);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(4, 80, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 90, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 140, 170);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(4, 80, 90);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 90, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 140, 170);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 90, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 140, 170);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_350.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 90, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 140, 170);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_400.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 90, 130);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 140, 170);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_450.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 9;
                // Child H450 at gusset 9 gets (3, 110, 110), instead of the (3, 90, 130) used for
                // the smaller children.
                value = new Records.Value(3, 110, 110);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 140, 170);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_500.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_500[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 140, 170);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_600.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_600[i]);
                item1.Main_BzSize = H_Size_800_CH;
                item1.Gusset_Thick = 12;
                // Both H600 layouts share (2, 150, 160) under H800.
                value = new Records.Value(2, 150, 160);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "H size"

            // Main H900 uses one Value per gusset for every child: (4, 80, 110) at gusset 6, (3,
            // 110, 140) at gusset 9 and (2, 160, 190) at gusset 12. Only which child and gusset
            // pairs have a row varies.
            string H_Size_900_CH = size900;

            for (int i = 0; i < a_150.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(4, 80, 110);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 110, 140);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_150[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 160, 190);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_200.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(4, 80, 110);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 110, 140);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_200[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 160, 190);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_250.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 6;
                value = new Records.Value(4, 80, 110);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 110, 140);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_250[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 160, 190);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_300.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 110, 140);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_300[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 160, 190);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_350.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 110, 140);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_350[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 160, 190);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_400.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 110, 140);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_400[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 160, 190);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_450.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 9;
                value = new Records.Value(3, 110, 140);
                Lookup_List.Add(item1, value);

                item1 = new Records.Key(a_450[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 160, 190);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_500.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_500[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 12;
                value = new Records.Value(2, 160, 190);
                Lookup_List.Add(item1, value);
            }

            for (int i = 0; i < a_600.Length; i++)
            {
                Records.Key item1;
                Records.Value value;

                item1 = new Records.Key(a_600[i]);
                item1.Main_BzSize = H_Size_900_CH;
                item1.Gusset_Thick = 12;
                // Under H900 the H600 child rows repeat the (2, 160, 190) held by every other
                // gusset 12 row of this region.
                value = new Records.Value(2, 160, 190);
                Lookup_List.Add(item1, value);
            }

            #endregion

            #region "Lookup_NearSize"

            // Lookup_NearSize.Add also throws on a repeated key, so each near-size string can
            // appear only once. Several keys may still lead to the same table size.
            Lookup_NearSize = new Dictionary<string, string>();

            // Near sizes come from the same Create_BzSize call as the table sections. They are
            // compared against strings made by that method from a member's Shape, WH, FH, WT and
            // FT.
            string nearSize175 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 175, 90, 5, 8);
            string nearSize198 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 198, 99, 4.5, 7);
            string nearSize248 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 248, 124, 5, 8);
            string nearSize298 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 298, 149, 5.5, 8);
            string nearSize346 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 346, 174, 6, 9);
            string nearSize396 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 396, 199, 7, 11);
            string nearSize446 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 446, 199, 8, 12);
            string nearSize496 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 496, 199, 9, 14);
            string nearSize596 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 596, 199, 10, 15);

            // Near sizes of the wide-flange series. The last one, H 912x302x18x34, has a flange of
            // 302 and is sent to the H900 rows.
            string nearSize482 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 482, 300, 11, 15);
            string nearSize582 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 582, 300, 12, 17);
            string nearSize692 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 692, 300, 13, 20);
            string nearSize792 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 792, 300, 14, 22);
            string nearSize912 = Records.Key.Create_BzSize(BarModel.BarEnums.Shape.H, 912, 302, 18, 34);

            // H 175x90 leads to the H150 rows, since the table holds no H175 section.
            Lookup_NearSize.Add(nearSize175, size150);
            Lookup_NearSize.Add(nearSize198, size200);

            Lookup_NearSize.Add(nearSize248, size250);
            Lookup_NearSize.Add(nearSize298, size300);
            Lookup_NearSize.Add(nearSize346, size350);
            Lookup_NearSize.Add(nearSize396, size400);
            Lookup_NearSize.Add(nearSize446, size450);
            Lookup_NearSize.Add(nearSize496, size500);
            Lookup_NearSize.Add(nearSize596, size600);

            // The wide-flange near sizes map onto the wide-flange table sections. H340, H390 and
            // H440 have no near size pointing at them and match only exactly.
            Lookup_NearSize.Add(nearSize482, size488);
            Lookup_NearSize.Add(nearSize582, size588);

            Lookup_NearSize.Add(nearSize692, size700);
            Lookup_NearSize.Add(nearSize792, size800);
            // Get_HighSkipValue applies this map once per member and never looks up a target
            // again, so an entry whose target is itself another key would not be followed further.
            Lookup_NearSize.Add(nearSize912, size900);

            #endregion
        }

        /// <summary>
        /// Takes the main and child members as materials, plus bolt diameter, bolt count and gusset
        /// thickness. It returns the stored Value for an exact row, else the Value of a row that
        /// matches in every field but has a larger bolt count, else null, which callers must
        /// handle. The returned object is the instance held in Lookup_List, so changing its fields
        /// alters later results; Value(Value) gives a separate copy.
        /// </summary>
        public Records.Value Get_HighSkipValue(BarModel.BarTypes.Material vobjMain_BzMaterial, BarModel.BarTypes.Material vobjChild_BzMaterial, double vdblBolt_Dia, int vintBolt_Count, double vdblGusset_Thick)
        {
            Records.Key objKey;
            // Index 0 is the main member and index 1 the child, and the near-size loop and the Key
            // constructor below both rely on that order. A member whose Shape is not H gets an
            // empty string from Create_BzSize.
            string[] BzSizeStrings = new string[] { Records.Key.Create_BzSize(vobjMain_BzMaterial), Records.Key.Create_BzSize(vobjChild_BzMaterial) };
            string tmpStr;
            for (int i = 0; i < BzSizeStrings.Length; i++)
            {
                // Both main and child sizes are passed through the same near-size map before the
                // key is built. Only sizes listed in Lookup_NearSize are replaced; any other size
                // string is kept unchanged and must match a table size exactly. Example: a main
                // beam of H 396x199x7x11 becomes the H 400x200x8x13 string, so with child H150, 16
                // mm bolts, count 2 and gusset 9 the lookup finds Value(2, 90, 70).
                if (Lookup_NearSize.TryGetValue(BzSizeStrings[i], out tmpStr) == true)
                    BzSizeStrings[i] = tmpStr;
            }
            // Bolt diameter and gusset thickness are compared as doubles with ==, so they must
            // equal the table's numbers exactly: 16, 20 or 22 for diameter and 6, 9 or 12 for
            // gusset. A gusset of 10 matches no row and is not rounded to a neighbour.
            objKey = new Records.Key(BzSizeStrings[0], BzSizeStrings[1], vdblBolt_Dia, vintBolt_Count, vdblGusset_Thick);

            Records.Value objValue;
            // The exact match comes first, through Key.GetHashCode and Key.Equals over all five
            // fields, so a request whose bolt count is in the table never reaches the scan.
            if (Lookup_List.TryGetValue(objKey, out objValue))
                return objValue;


            // The fallback scans every row. It accepts a row only with a strictly larger
            // Bolt_Count, never a smaller one, and returns the first match the enumeration yields.
            // Each combination here has one bolt count, so at most one row can match. Example:
            // main H300, child H250, diameter 16, count 2 and gusset 6 miss exactly, then find the
            // count 3 row and return (1, 160, 0).
            foreach (KeyValuePair<Records.Key, Records.Value> objItem in Lookup_List)
            {
                if (objItem.Key.Main_BzSize == objKey.Main_BzSize &&
                    objItem.Key.Child_BzSize == objKey.Child_BzSize &&
                    objItem.Key.Bolt_Dia == objKey.Bolt_Dia &&
                    objItem.Key.Gusset_Thick == objKey.Gusset_Thick &&
                    objItem.Key.Bolt_Count > objKey.Bolt_Count)
                {
                    // Returns the stored Value of the qualifying row and ends the scan there.
                    return objItem.Value;
                }
            }

            // Reached when neither the exact key nor a row with more bolts exists. This happens,
            // for example, with a count above the table's count for that layout, a gusset or
            // diameter not in the table, or a section string that matches no row.
            return null;
        }

        /// <summary>
        /// Static container for the two row types. Key also holds Create_BzSize, which builds the
        /// table strings in CreateLookup and the member strings in Get_HighSkipValue.
        /// </summary>
        public static class Records
        {
            /// <summary>
            /// Value-equality key over five public, mutable fields. Equals and GetHashCode both use
            /// all five, so two keys count as the same row only when every field matches.
            /// </summary>
            public class Key
            {
                public string Main_BzSize;
                public string Child_BzSize;
                public double Bolt_Dia;
                public int Bolt_Count;
                public double Gusset_Thick;

                /// <summary>
                /// Assigns the five fields in the order main size, child size, bolt diameter, bolt
                /// count, gusset thickness, which is the order the templates and Get_HighSkipValue
                /// pass them.
                /// </summary>
                public Key(string vstrMain_BzSize, string vstrChild_BzSize, double vdblBolt_Dia, int vintBolt_Count, double vdblGusset_Thick)
                {
                    this.Main_BzSize = vstrMain_BzSize;
                    this.Child_BzSize = vstrChild_BzSize;
                    this.Bolt_Dia = vdblBolt_Dia;
                    this.Bolt_Count = vintBolt_Count;
                    this.Gusset_Thick = vdblGusset_Thick;
                }

                /// <summary>
                /// Copies all five fields. The two strings are shared references, which ties
                /// nothing together because .NET strings are immutable, so changing the copy's
                /// fields leaves vobjItem unchanged.
                /// </summary>
                public Key(Key vobjItem)
                {
                    this.Main_BzSize = vobjItem.Main_BzSize;
                    this.Child_BzSize = vobjItem.Child_BzSize;
                    this.Bolt_Dia = vobjItem.Bolt_Dia;
                    this.Bolt_Count = vobjItem.Bolt_Count;
                    this.Gusset_Thick = vobjItem.Gusset_Thick;
                }

                /// <summary>
                /// XOR of the five field hashes, so equal keys always give equal hashes, as
                /// Dictionary needs. A null Main_BzSize or Child_BzSize throws
                /// NullReferenceException here, so both must be non-null before a key is added or
                /// looked up.
                /// </summary>
                public override int GetHashCode()
                {
                    return this.Main_BzSize.GetHashCode() ^ this.Child_BzSize.GetHashCode() ^ this.Bolt_Dia.GetHashCode() ^ this.Bolt_Count.GetHashCode() ^ this.Gusset_Thick.GetHashCode();
                }

                /// <summary>
                /// The cast expects a Key: any other type throws InvalidCastException, and a null
                /// argument makes the field reads throw NullReferenceException. Strings compare by
                /// content with ==, and doubles by exact value.
                /// </summary>
                public override bool Equals(object obj)
                {
                    Key obj1 = ((Key)obj);
                    if (this.Main_BzSize == obj1.Main_BzSize &&
                        this.Child_BzSize == obj1.Child_BzSize &&
                        this.Bolt_Dia == obj1.Bolt_Dia &&
                        this.Bolt_Count == obj1.Bolt_Count &&
                        this.Gusset_Thick == obj1.Gusset_Thick)
                        return true;
                    else
                        return false;
                }

                /// <summary>
                /// Used for members: it passes the material's Shape, WH, FH, WT and FT to the
                /// overload below, so a material's fields and the table's fixed numbers go through
                /// one formatting path.
                /// </summary>
                public static string Create_BzSize(BarModel.BarTypes.Material vobjBzMaterial)
                {
                    return Create_BzSize(vobjBzMaterial.Shape, vobjBzMaterial.WH, vobjBzMaterial.FH, vobjBzMaterial.WT, vobjBzMaterial.FT);
                }

                /// <summary>
                /// Only Shape.H produces a size string. Any other shape returns an empty string at
                /// once, and GetSizeMakeString is not called.
                /// </summary>
                public static string Create_BzSize(BarModel.BarEnums.Shape venmShape, double vdblWH, double vdblFH, double vdblWT, double vdblFT)
                {
                    string baseStr = "";

                    #region "Shpae 별 이름 설정"

                    switch (venmShape)
                    {
                        case BarModel.BarEnums.Shape.H:
                            baseStr = "H";
                            break;

                        default:
                            return "";
                    }

                    #endregion "Shpae 별 이름 설정"

                    // GetSizeMakeString receives WH twice and FH twice, along with WT and FT.
                    // Table rows, near-size entries and member lookups all come from this call, so
                    // changing it changes all of them together.
                    return BarModel.GetSizeMakeString(baseStr, vdblWH, vdblWH, vdblFH, vdblFH, vdblWT, vdblFT);
                }
            }

            /// <summary>
            /// 볼트 개수, 연결판 A 치수, 연결판 B 치수
            /// </summary>
            public class Value : IDLCopy<Records.Value>
            {
                public int Count;
                public double FirstDimension;
                /// <summary>
                /// In every row of this table with Count 1, SecondDimension is 0.
                /// </summary>
                public double SecondDimension;

                /// <summary>
                /// Plain field assignment in the order count, first, second. Calls in the table
                /// such as Value(2, 90, 70) follow this order.
                /// </summary>
                public Value(int vintCount, double vdblA, double vdblB)
                {
                    this.Count = vintCount;
                    this.FirstDimension = vdblA;
                    this.SecondDimension = vdblB;
                }

                /// <summary>
                /// Copies from vobjItem into the new object by passing this, through a local, to
                /// vobjItem.Copy. The local is needed because this cannot be passed by ref inside a
                /// class. A null vobjItem throws NullReferenceException.
                /// </summary>
                public Value(Records.Value vobjItem)
                {
                    Records.Value obj0 = this;
                    vobjItem.Copy(ref obj0);
                }

                /// <summary>
                /// Writes this object's three fields into the object robjItem refers to and does
                /// not reassign robjItem. It must already point to an existing Value; a null
                /// reference throws.
                /// </summary>
                public void Copy(ref Records.Value robjItem)
                {
                    robjItem.Count = this.Count;
                    robjItem.FirstDimension = this.FirstDimension;
                    robjItem.SecondDimension = this.SecondDimension;
                }
            }
        }
    }
}
