/*
 * Holds an ordered list of stamp elements, keeps each element's ID equal to its list index, and
 * stores the list as XML in a file. setTlo keeps a background element at index 0. insertOrUpdate
 * either appends an element or overwrites the one at its ID, then renumbers. The static helpers
 * resolve a stamp file name and turn a .STM file or an image file into a 32-bit ARGB image.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using ADMIN;
using System;
using System.Drawing.Drawing2D;

namespace PDF_Printer3.STEMPLE
{
    public class STEMPEL
    {
        /// <summary>
        /// Created lazily by initList, which each instance method calls before touching the list;
        /// LOAD replaces it with whatever XmlToObject returns.
        /// </summary>
        public List<stempelek> elementy;
        public void initList()
        {
            if (elementy == null) elementy = new List<stempelek>();
        }

        // DODANIE ELEMENTU
        public void add(stempelek s)
        {
            initList();
            elementy.Add(s);
            isDirty = true;
        }

        // NADPISANIE LUB ZAPIS NOWEGO
        public void insertOrUpdate(stempelek s)
        {
            initList();
            // An ID outside 0..Count-1, such as the default -1 of a new stempelek, means a new
            // element; with 3 elements an ID of 3 or -1 appends at index 3.
            if (s.ID < 0 || s.ID >= elementy.Count)
            {
                add(s);
            }
            else
            {
                // An existing ID overwrites the stored object's fields in place, so references to
                // it stay valid; only the fields listed here are copied.
                int iid = s.ID;
                elementy[iid].ID = s.ID;
                elementy[iid].typ = s.typ;
                elementy[iid].text = s.text;
                elementy[iid].x = s.x;
                elementy[iid].y = s.y;
                elementy[iid].centerX = s.centerX;
                elementy[iid]._foreColor = s._foreColor;
                elementy[iid]._outlineColor = s._outlineColor;
                elementy[iid]._font = s._font;
                isDirty = true;
            }

            enumerateList();
        }

        // USTAWIANIE / AKTUALIZACJA TLA
        public void setTlo(stempelek tlo)
        {
            initList();
            // Forcing ID 0 makes the update branch overwrite the current background through
            // insertOrUpdate.
            tlo.ID = 0;

            // jak lista jest pusta - wpisz tło na pierwszym miejscu
            if (elementy.Count < 1)
            {
                add(tlo);
            }

            // jak jest jakiś element na miejscu 0 to znaczy że lista nie zawiera tła
            else if (elementy[0].typ != elType.TLO)
            {
                // Inserting shifts every other element up by one, which is why enumerateList runs
                // at the end to restore ID == index.
                elementy.Insert(0, tlo);
            }

            // aktualizacja tła
            else
            {
                insertOrUpdate(tlo);
            }

            isDirty = true;
            enumerateList();
        }

        // PONUMEROWANIE ELEMENTÓW LISTY
        public void enumerateList()
        {
            initList();
            for (int c = 0; c < elementy.Count; c++)
                elementy[c].ID = c;
        }

        /// <summary>
        /// Set by add, insertOrUpdate and setTlo; cleared after a successful SAVE and after any
        /// LOAD, even a failed one.
        /// </summary>
        public bool isDirty = false;

        public bool SAVE(string FileName)
        {
            try
            {
                initList();
                // Text takes its StringFromNonPrintingChars form only for the XML step and is
                // converted back right after, so the list in memory keeps its working form.
                if (elementy.Count > 0)
                    for (int c = 0; c < elementy.Count; c++)
                        elementy[c].text = PROCKI.StringFromNonPrintingChars(elementy[c].text);

                var xmlStr = PROCKI.ObjectToXML(typeof(List<stempelek>), elementy);

                if (elementy != null && elementy.Count > 0)
                    for (int c = 0; c < elementy.Count; c++)
                        elementy[c].text = PROCKI.StringToNonPrintingChars(elementy[c].text);

                System.IO.File.WriteAllText(FileName, xmlStr);
                isDirty = false;
                return true;
            }
            catch (Exception exp)
            {
                Log.AddException(exp);
            }
            return false;
        }

        public bool LOAD(string FileName)
        {
            try
            {
                initList();
                // A missing file changes nothing and returns false; IDs of a loaded list come from
                // list order, not from the file.
                if (System.IO.File.Exists(FileName))
                {
                    var xmlStr = System.IO.File.ReadAllText(FileName);
                    elementy = (List<stempelek>)PROCKI.XmlToObject(typeof(List<stempelek>), xmlStr);
                    enumerateList();
                    if (elementy != null && elementy.Count > 0)
                        for (int c = 0; c < elementy.Count; c++)
                            elementy[c].text = PROCKI.StringToNonPrintingChars(elementy[c].text);
                    isDirty = false;
                    return true;
                }
            }
            catch (Exception exc)
            {
                Log.AddException(exc);
            }
            isDirty = false;
            return false;
        }

        // STATIC

        public static string findFileName(string myFileName)
        {
            string fileName = myFileName;
            // A missing path is retried as the bare file name under exePath\STEMPLE; the original
            // string is returned when neither exists.
            if (!System.IO.File.Exists(fileName))
                fileName = System.IO.Path.Combine(PROCKI.exePath, "STEMPLE", System.IO.Path.GetFileName(fileName));

            if (System.IO.File.Exists(fileName))
                return fileName;

            return myFileName;
        }

        public static Image StempelFromFile(string fileName)
        {
            try
            {
                fileName = findFileName(fileName);
                // Upper-casing makes the extension test case-insensitive; .STM files are rendered
                // from their element list, any other existing file is loaded and converted to
                // 32bpp ARGB so text can be drawn on it.
                if (System.IO.Path.GetExtension(fileName.ToUpper()).Equals(".STM"))
                {
                    var generator = new stempelGenerator2();
                    return generator.generuj(fileName);
                }
                else
                if (System.IO.File.Exists(fileName))
                {
                    Image img = PROCKI.ImageFromFile(fileName);
                    return PROCKI.ImageTo32Bit(img, PixelFormat.Format32bppArgb, true);
                }
                else
                    return null;
            }
            catch (Exception exc)
            {
                Log.AddException(exc);
            }
            return null;
        }
    }
}
