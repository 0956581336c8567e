/*
 * Keeps the ordered job list as PaintListRow records inside PaintList, with positional insert,
 * replace, delete and one-step moves, plus persistence to a text file holding one row per line.
 * Saving walks the list and lets each row serialise itself with Write. Loading clears the list and
 * rebuilds each row through the string constructor, which reads the same semicolon layout back.
 * LineIndex is set on insert but not by moves or deletes; AdjustIndexes rewrites every row with
 * its 1-based position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace RoboPaint
{
    //**********************************************************************
    //**********************************************************************
    internal class PaintList
    {
        /// <summary>
        /// The index parameters of all methods below are positions in this list, and the list order
        /// is the order rows are saved and loaded in.
        /// </summary>
        List<PaintListRow> _list;

        public int ProgramCount { get => _list.Count; }
        //**********************************************************************
        /// <summary>
        /// CREATE A NEW LIST OF ALL OBJECT TO BE PAINTED
        /// </summary>
        //**********************************************************************
        public PaintList()
        {
            _list = new List<PaintListRow>();
        }
        //**********************************************************************
        /// <summary>
        /// INSERT IN THE - ROW AT THE END OF LIST
        /// </summary>
        //**********************************************************************
        internal void Add(PaintListRow newRec)
        {
            InsertAt(newRec, _list.Count);
        }
        //**********************************************************************
        /// <summary>
        /// INSERT IN THE - ROW IN THE SPECIFIED - POSITION
        /// </summary>
        //**********************************************************************
        internal void InsertAt(PaintListRow newRec, int index)
        {
            // Out-of-range indexes are clamped rather than rejected: zero or negative goes to the
            // head, and anything at or beyond Count goes to the tail, so Add simply passes Count.
            if (index <= 0)
            {
                // INSERISCO LA NUOVA RIGA IN TESTA
                _list.Insert(0, newRec);
                newRec.LineIndex = 0;
            }
            else
                if (index >= _list.Count)
                {
                    // INSERISCO LA NUOVA RIGA IN CODA
                    _list.Add(newRec);
                    // LineIndex is read after the add, so appending to a two-row list stores 3.
                    newRec.LineIndex = (uint)_list.Count;
                }
                else
                {
                    // INSERISCO LA NUOVA RIGA IN MEZZO
                    _list.Insert(index, newRec);
                    newRec.LineIndex = (uint)index;
                }
        }
        //**********************************************************************
        //**********************************************************************
        internal void DeleteAt(int index)
        {
            // Unlike InsertAt there is no clamping here; an index outside 0..Count-1 throws from
            // List.RemoveAt.
            _list.RemoveAt(index);
        }
        //**********************************************************************
        //**********************************************************************
        internal void ModifyAt(PaintListRow newRec, int index)
        {
            // Removing and then inserting at the same position replaces the row in place; newRec's
            // LineIndex is left as the caller set it.
            _list.RemoveAt(index);
            _list.Insert(index, newRec);
        }
        //**********************************************************************
        //**********************************************************************
        internal void MoveUp(int index)
        {
            // The first row cannot move up, so index 0 is a no-op; for example, MoveUp(2) swaps
            // the rows at positions 1 and 2.
            if (index <= 0) return;
            PaintListRow rec = _list[index];
            _list.RemoveAt(index);
            _list.Insert(index - 1, rec);
        }
        //**********************************************************************
        //**********************************************************************
        internal void MoveDown(int index)
        {
            // The last row, at index Count-1, cannot move down, and any higher index also returns
            // without change.
            if (index >= (_list.Count - 1)) return;
            PaintListRow rec = _list[index];
            _list.RemoveAt(index);
            _list.Insert(index + 1, rec);
        }
        //**********************************************************************
        //**********************************************************************
        internal PaintListRow GetLine(int index)
        {
            return _list[index];
        }
        //**********************************************************************
        //**********************************************************************
        internal void Save(string pathfile)
        {
            StreamWriter bw;

            // The existing file is deleted first and then every row is written in list order, so
            // the file holds exactly the current list; an empty list gives an empty file.
            if (File.Exists(pathfile))
                File.Delete(pathfile);

            using (bw = new StreamWriter(pathfile)) {
                foreach (PaintListRow prow in _list)
                    prow.Write(bw);
                bw.Close();
            }
        }
        //**********************************************************************
        //**********************************************************************
        internal bool Open(string pathfile)
        {
            StreamReader br;
            string line;

            // A missing file returns false and leaves the list untouched. Otherwise the list is
            // cleared first, so if a line fails to parse, only the rows read before it remain.
            if (File.Exists(pathfile) == false) return false;

            _list.Clear();
            using (br = new StreamReader(pathfile)) {
                while (br.EndOfStream == false)
                {
                    // LEGGO LA RIGA
                    line = br.ReadLine();
                    _list.Add(new PaintListRow(line));
                }
                br.Close();
            }
            return true;
        }
        //**********************************************************************
        //**********************************************************************
        internal void Save(StreamWriter bw)
        {
            // Writes into a writer the caller owns and leaves it open, so the rows can sit inside
            // a larger file.
            foreach (PaintListRow prow in _list)
                prow.Write(bw);
        }
        //**********************************************************************
        //**********************************************************************
        internal void AdjustIndexes()
        {
            // Renumbers every row from 1, so a three-row list gets 1, 2, 3 whatever inserts, moves
            // or deletes came before.
            for (int i = 0; i < _list.Count; i++)
                _list[i].LineIndex = (uint)(i + 1);
        }
    }
    //**********************************************************************
    //**********************************************************************
    internal class PaintListRow
    {
        /// <summary>
        /// Set only by PaintList.InsertAt and AdjustIndexes; it is not part of the saved line.
        /// </summary>
        public uint LineIndex;
        public string ProgramName, ProgramName2, ProgramName3;
        /// <summary>
        /// Always three entries, allocated by every constructor, so sizes that are never read stay
        /// 0 by 0.
        /// </summary>
        public SizeF[] ProgramSizes;
        public SizeF InnerSize;     // Only for Edges
        public SizeF EdgesHeight;   // Only for Edges
        public uint Executed, Repetitions;
        public TypePiece Type;
        //**********************************************************************
        /// <summary>
        /// CREATE A BLANK RECORD
        /// </summary>
        //**********************************************************************
        public PaintListRow()
        {
            ProgramSizes = new SizeF[3];
        }
        //**********************************************************************
        /// <summary>
        /// CREATE A NEW ROW FROM A DATA LINE READ FROM PC
        /// </summary>
        //**********************************************************************
        public PaintListRow(string line)
        {
            ProgramSizes = new SizeF[3];

            string[] w;
            // Expects the layout Write produces: names joined by %, then Executed, Repetitions and
            // Type as a short, six program size values, two inner size values and the edges
            // height, each field ending in a semicolon.
            string[] w1 = line.Split(';');
            ProgramName = w1[0];
            // A name without % stays whole, leaving ProgramName2 and ProgramName3 null. With %,
            // the first three parts are used, so at least two % are needed. Write always emits
            // two, so a null second name comes back as an empty string.
            if (ProgramName.Contains("%"))
            {
                w = w1[0].Split('%');
                ProgramName = w[0];
                ProgramName2 = w[1];
                ProgramName3 = w[2];
            }
            Executed = uint.Parse(w1[1]);
            Repetitions = uint.Parse(w1[2]);
            Type = (TypePiece)short.Parse(w1[3]);
            // Lines with only the four leading fields leave all sizes at zero; any longer line
            // must carry all six size values.
            if (w1.Length > 4)
            {
                ProgramSizes[0].Width = float.Parse(w1[4]);
                ProgramSizes[0].Height = float.Parse(w1[5]);
                ProgramSizes[1].Width = float.Parse(w1[6]);
                ProgramSizes[1].Height = float.Parse(w1[7]);
                ProgramSizes[2].Width = float.Parse(w1[8]);
                ProgramSizes[2].Height = float.Parse(w1[9]);
            }
            // Write ends the line with the edges height; lines written without it have an empty
            // w1[12], which loads EdgesHeight.Height as 0.
            if (w1.Length > 10) {
                // EDGES DIMENSIONS
                InnerSize.Width = float.Parse(w1[10]);
                InnerSize.Height = float.Parse(w1[11]);
                EdgesHeight.Height = (string.IsNullOrEmpty(w1[12])) ? 0 : float.Parse(w1[12]);
            }
        }
        //**********************************************************************
        /// <summary>
        /// CREATE A NEW ROW WITHOUT SIZES
        /// WAS USED TO ADD PORTABLE CODE
        /// </summary>
        //**********************************************************************
        public PaintListRow(string name, uint rep, TypePiece type)
        {
            ProgramSizes = new SizeF[3];

            ProgramName = name;
            Repetitions = rep;
            Type = type;
        }
        //**********************************************************************
        /// <summary>
        /// CLONE THE LINE: IS USED ALSO TO CREATE A NEW LINE
        /// BY OTHERS WILL BE DELETED
        /// </summary>
        //**********************************************************************
        internal PaintListRow Clone()
        {
            // Copies names, counts, type, the three program sizes, the inner size and the edges
            // height into a fresh row.
            PaintListRow plr = new PaintListRow();
            plr.LineIndex = LineIndex;
            plr.ProgramName = ProgramName;
            plr.ProgramName2 = ProgramName2;
            plr.ProgramName3 = ProgramName3;
            plr.Executed = Executed;
            plr.Repetitions = Repetitions;
            plr.Type = Type;
            plr.ProgramSizes[0].Height = ProgramSizes[0].Height;
            plr.ProgramSizes[1].Height = ProgramSizes[1].Height;
            plr.ProgramSizes[2].Height = ProgramSizes[2].Height;

            plr.ProgramSizes[0].Width = ProgramSizes[0].Width;
            plr.ProgramSizes[1].Width = ProgramSizes[1].Width;
            plr.ProgramSizes[2].Width = ProgramSizes[2].Width;
            plr.InnerSize = InnerSize;
            plr.EdgesHeight = EdgesHeight;
            return plr;
        }
        //**********************************************************************
        //**********************************************************************
        internal void Write(StreamWriter bw)
        {
            // Null names concatenate as empty text, so a row with only ProgramName is written as
            // Name%%. Numbers are formatted with the current culture, which is also what
            // float.Parse reads back.
            string line = ProgramName + "%" + ProgramName2 + "%" + ProgramName3 + ";";
            line += Executed + ";" + Repetitions + ";" + (short)Type + ";";
            line += ProgramSizes[0].Width + ";" + ProgramSizes[0].Height + ";";
            line += ProgramSizes[1].Width + ";" + ProgramSizes[1].Height + ";";
            line += ProgramSizes[2].Width + ";" + ProgramSizes[2].Height + ";";
            line += InnerSize.Width + ";" + InnerSize.Height + ";";
            line += EdgesHeight.Height + ";";


            bw.WriteLine(line);
        }
    }
}
