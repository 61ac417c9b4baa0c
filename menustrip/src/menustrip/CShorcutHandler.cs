/*
 * Maps shortcut names such as "CtrlS" or "ShiftF5" to Windows Forms Keys values through a
 * Hashtable filled once in the constructor, and GetStandardMenuShortCut looks a name up for
 * CMenuStripItem's XML constructor. The names cover Alt and Ctrl with digits and F1 to F12, Ctrl
 * with letters A to Z, plain F1 to F12 and Delete, and Shift with F1 to F12. A name not in the
 * table, or a null name, yields Keys.None instead of an exception.
 */
using System.Collections;
using System.Windows.Forms;

namespace menustrip
{
	public class CShorcutHandler
	{
		/// <summary>
		/// Keys are plain name strings compared with the Hashtable's default, case-sensitive
		/// comparer, so "ctrls" does not match "CtrlS"; values are boxed Keys.
		/// </summary>
		private Hashtable shortCutList;
		public CShorcutHandler()
		{					
			LoadShortCuts();		
		}
        /// <summary>
        /// Add throws on a duplicate name, so every name added below must be unique; running from
        /// the constructor means the table is complete before any lookup.
        /// </summary>
        private void LoadShortCuts()
        {
            this.shortCutList = new Hashtable();
			
			// Digit keys are built by OR-ing key codes: ShiftKey (16) OR Space (32) gives 48, the
			// value of Keys.D0, so this entry is Alt+0. The bits are disjoint, so adding LButton
			// (1), RButton (2) or MButton (4) raises the code by that amount, giving D1 through
			// D7.
			this.shortCutList.Add("Alt0",(Keys.ShiftKey | Keys.Space |Keys.Alt));
			this.shortCutList.Add("Alt1",(Keys.LButton |Keys.ShiftKey | Keys.Space |Keys.Alt));
			this.shortCutList.Add("Alt2",(Keys.RButton |Keys.ShiftKey | Keys.Space |Keys.Alt));
			this.shortCutList.Add("Alt3",(Keys.LButton | Keys.RButton |Keys.ShiftKey | Keys.Space |Keys.Alt));
			this.shortCutList.Add("Alt4",(Keys.MButton |Keys.ShiftKey | Keys.Space |Keys.Alt));
			this.shortCutList.Add("Alt5",(Keys.LButton | Keys.MButton |Keys.ShiftKey | Keys.Space |Keys.Alt));
			this.shortCutList.Add("Alt6",(Keys.RButton | Keys.MButton |Keys.ShiftKey | Keys.Space |Keys.Alt));
			this.shortCutList.Add("Alt7",(Keys.LButton | Keys.RButton | Keys.MButton |Keys.ShiftKey | Keys.Space |Keys.Alt));
			// Back (8) with ShiftKey and Space gives 56, Keys.D8; adding LButton gives 57,
			// Keys.D9.
			this.shortCutList.Add("Alt8",(Keys.Back |Keys.ShiftKey | Keys.Space |Keys.Alt));
			this.shortCutList.Add("Alt9",(Keys.LButton | Keys.Back |Keys.ShiftKey | Keys.Space |Keys.Alt));
			this.shortCutList.Add("AltF1",(Keys.F1 |Keys.Alt));
			this.shortCutList.Add("AltF10",(Keys.F10 |Keys.Alt)); 
			this.shortCutList.Add("AltF11",(Keys.F11 |Keys.Alt));
			this.shortCutList.Add("AltF12",(Keys.F12 |Keys.Alt));
			this.shortCutList.Add("AltF2",(Keys.F2 |Keys.Alt));
			this.shortCutList.Add("AltF3",(Keys.F3 |Keys.Alt));
			this.shortCutList.Add("AltF4",(Keys.F4 |Keys.Alt));
			this.shortCutList.Add("AltF5",(Keys.F5 |Keys.Alt));
			this.shortCutList.Add("AltF6",(Keys.F6 |Keys.Alt)); 
			this.shortCutList.Add("AltF7",(Keys.F7 |Keys.Alt));
			this.shortCutList.Add("AltF8",(Keys.F8 |Keys.Alt));
			this.shortCutList.Add("AltF9",(Keys.F9 |Keys.Alt));
			// Same digit construction as the Alt rows with Control as the modifier: codes 48
			// through 57 cover Ctrl+0 to Ctrl+9.
			this.shortCutList.Add("Ctrl0",(Keys.ShiftKey | Keys.Space |Keys.Control));
			this.shortCutList.Add("Ctrl1",(Keys.LButton |Keys.ShiftKey | Keys.Space |Keys.Control));
			this.shortCutList.Add("Ctrl2",(Keys.RButton |Keys.ShiftKey | Keys.Space |Keys.Control));
			this.shortCutList.Add("Ctrl3",(Keys.LButton | Keys.RButton |Keys.ShiftKey | Keys.Space |Keys.Control));
			this.shortCutList.Add("Ctrl4",(Keys.MButton |Keys.ShiftKey | Keys.Space |Keys.Control));
			this.shortCutList.Add("Ctrl5",(Keys.LButton | Keys.MButton |Keys.ShiftKey | Keys.Space |Keys.Control));
			this.shortCutList.Add("Ctrl6",(Keys.RButton | Keys.MButton |Keys.ShiftKey | Keys.Space |Keys.Control));
			this.shortCutList.Add("Ctrl7",(Keys.LButton | Keys.RButton | Keys.MButton |Keys.ShiftKey | Keys.Space |Keys.Control));
			this.shortCutList.Add("Ctrl8",(Keys.Back |Keys.ShiftKey | Keys.Space |Keys.Control));
			this.shortCutList.Add("Ctrl9",(Keys.LButton | Keys.Back |Keys.ShiftKey | Keys.Space |Keys.Control));
			this.shortCutList.Add("CtrlA",(Keys.A |Keys.Control));
			this.shortCutList.Add("CtrlB",(Keys.B |Keys.Control));
			this.shortCutList.Add("CtrlC",(Keys.C |Keys.Control));
			this.shortCutList.Add("CtrlD",(Keys.D |Keys.Control));
			this.shortCutList.Add("CtrlE",(Keys.E |Keys.Control));
			this.shortCutList.Add("CtrlF",(Keys.F |Keys.Control));
			this.shortCutList.Add("CtrlF1",(Keys.F1 |Keys.Control));
			this.shortCutList.Add("CtrlF10",(Keys.F10 |Keys.Control)); 
			this.shortCutList.Add("CtrlF11",(Keys.F11 |Keys.Control));
			this.shortCutList.Add("CtrlF12",(Keys.F12 |Keys.Control));
			this.shortCutList.Add("CtrlF2",(Keys.F2 |Keys.Control));
			this.shortCutList.Add("CtrlF3",(Keys.F3 |Keys.Control));
			this.shortCutList.Add("CtrlF4",(Keys.F4 |Keys.Control));
			this.shortCutList.Add("CtrlF5",(Keys.F5 |Keys.Control));
			this.shortCutList.Add("CtrlF6",(Keys.F6 |Keys.Control)); 
			this.shortCutList.Add("CtrlF7",(Keys.F7 |Keys.Control));
			this.shortCutList.Add("CtrlF8",(Keys.F8 |Keys.Control));
			this.shortCutList.Add("CtrlF9",(Keys.F9 |Keys.Control));
			this.shortCutList.Add("CtrlG",(Keys.G |Keys.Control));
			this.shortCutList.Add("CtrlH",(Keys.H |Keys.Control));
			this.shortCutList.Add("CtrlI",(Keys.I |Keys.Control));
			this.shortCutList.Add("CtrlJ",(Keys.J |Keys.Control));
			this.shortCutList.Add("CtrlK",(Keys.K |Keys.Control));
			this.shortCutList.Add("CtrlL",(Keys.L |Keys.Control));
			this.shortCutList.Add("CtrlM",(Keys.M |Keys.Control));
			this.shortCutList.Add("CtrlN",(Keys.N |Keys.Control));
			this.shortCutList.Add("CtrlO",(Keys.O |Keys.Control));
			this.shortCutList.Add("CtrlP",(Keys.P |Keys.Control));
			this.shortCutList.Add("CtrlQ",(Keys.Q |Keys.Control));
			this.shortCutList.Add("CtrlR",(Keys.R |Keys.Control));
			this.shortCutList.Add("CtrlS",(Keys.S |Keys.Control));
			this.shortCutList.Add("CtrlT",(Keys.T |Keys.Control)); 
			this.shortCutList.Add("CtrlU",(Keys.U |Keys.Control));
			this.shortCutList.Add("CtrlV",(Keys.V |Keys.Control));
			this.shortCutList.Add("CtrlW",(Keys.W |Keys.Control));
			this.shortCutList.Add("CtrlX",(Keys.X |Keys.Control)); 
			this.shortCutList.Add("CtrlY",(Keys.Y |Keys.Control));
			this.shortCutList.Add("CtrlZ",(Keys.Z |Keys.Control));
			// These entries carry no modifier, so they map to the bare key.
			this.shortCutList.Add("Del",Keys.Delete);
			this.shortCutList.Add("F1",Keys.F1);
			this.shortCutList.Add("F10",Keys.F10);
			this.shortCutList.Add("F11",Keys.F11);
			this.shortCutList.Add("F12",Keys.F12);
			this.shortCutList.Add("F2",Keys.F2);
			this.shortCutList.Add("F3",Keys.F3);
			this.shortCutList.Add("F4",Keys.F4);
			this.shortCutList.Add("F5",Keys.F5);
			this.shortCutList.Add("F6",Keys.F6); 
			this.shortCutList.Add("F7",Keys.F7);
			this.shortCutList.Add("F8",Keys.F8);
			this.shortCutList.Add("F9",Keys.F9);
			this.shortCutList.Add("ShiftF1",(Keys.F1 |Keys.Shift));
			this.shortCutList.Add("ShiftF10",(Keys.F10 |Keys.Shift));
			this.shortCutList.Add("ShiftF11",(Keys.F11 |Keys.Shift));
			this.shortCutList.Add("ShiftF12",(Keys.F12 |Keys.Shift));
			this.shortCutList.Add("ShiftF2",(Keys.F2 |Keys.Shift));
			this.shortCutList.Add("ShiftF3",(Keys.F3 |Keys.Shift));
			this.shortCutList.Add("ShiftF4",(Keys.F4 |Keys.Shift));
			this.shortCutList.Add("ShiftF5",(Keys.F5 |Keys.Shift));
			this.shortCutList.Add("ShiftF6",(Keys.F6 |Keys.Shift)); 
			this.shortCutList.Add("ShiftF7",(Keys.F7 |Keys.Shift));
			this.shortCutList.Add("ShiftF8",(Keys.F8 |Keys.Shift));
			this.shortCutList.Add("ShiftF9",(Keys.F9 |Keys.Shift));
        
        }


		/// <summary>
		/// Returns the Keys value stored for a name, or Keys.None when the name is missing or null.
		/// </summary>
		public Keys GetStandardMenuShortCut(string shortCutName)
		{
            Keys shortCut = Keys.None;
            try
            {
                // The Hashtable indexer returns null for a missing name, and unboxing null into
                // Keys throws NullReferenceException; a null name makes the indexer throw
                // ArgumentNullException. Both land in the catch below.
                shortCut = (Keys)this.shortCutList[shortCutName];
            }
            catch 
            {
                // Keys.None is the fallback; assigned to ShortcutKeys it leaves the menu item
                // without a shortcut.
                shortCut = Keys.None;
            }
            return shortCut;
            
		}

	}
}
