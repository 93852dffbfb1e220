using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Size = Microsoft.Xna.Framework.Point;
using Microsoft.Xna.Framework.Content;
using LorsaZo.Entwicklung.Core;
using LorsaZo.Entwicklung.PolyVox;
using System.IO;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    // Menü für die Anzeige aller Projekte
    public class ProjectMenu : Control
    {        
        // Anzahl der Elemente
        private int pElements;

        // Wie viele Reihen
        private int pRows;

        // Wie viele Spalten
        private int pColumns;

        // Aktuelle Reihenposition(für die Navigation)
        private int pRowPos;

        // Aktuelle Spaltenposition(für die Navigation)
        private int pColPos;        

        // Variable zum erstellen des Arrays
        private Button[,] pButtons;
                                                
        // Anpassung der Reihenabstände
        private int pRowGap;
        
        // Anpassung der Spaltenabstände
        private int pColumnGap;

        // Enthält den Namen der jeweiligen Projekte
        private string[] pFilenames;

        // Steuert den allgemeinen offset des Menüs, für die 'stufen' auf beiden Seiten
        private readonly int[] pOffsets = { 80, 171, 217, 240, 240, 217, 171, 80 };

        // Konstruktor
        public ProjectMenu(ContainerManager Owner, int Rows) : base("ProjectMenu")
        {                        
            if (Owner == null)
            {
                throw new System.ArgumentNullException();
            }
            // Rows must be at least 1, because the element count is divided by it below.
            if (Rows < 1)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            Parent = Owner;
               
            // enummerisert alle Dateien
            pFilenames = SaveLoad.Projects;

            // addieren in einer Variablen, da auch für "NEW" ein Platz vorgesehen ist
            pElements = pFilenames.Length + 1;
            
            // Definiert die Reihenanzahl
            pRows = Rows;

            // Webung um Reihen- und Spaltenanzahl 'gleichzustellen' bei der Haupt-Achsenskalierung
            float ColSize =  (float) pElements / Rows;
            // Ceiling division. For example, 4 saves plus NEW give 5 elements; with 2 rows, 5/2=2
            // differs from 2.5, so ColSize becomes 3.5 and the cast gives 3 columns.
            if ((pElements / Rows) != ColSize)
            {
                ColSize++;
            }

            // dementsprechend spaltenanzahl setzen
            pColumns = (int) ColSize;

            // aktuelle position wird auf Anfang gesetzt
            pRowPos = 0;
            pColPos = 0;
            pRowGap = 5;
            pColumnGap = 5;
                        
            // Counter
            int i = 0;
            // Filled row by row; cells after the last element stay null, so every later loop stops
            // at pElements or at the first null.
            pButtons = new Button[pRows, pColumns];

            // innerhalb eines größeren Controls
            // erstmal 'kaschieren' mit 0/0
            Location = Point.Zero;
            
            // Das eigentliche Buttons-array füllen
            for (int x = 0; x < pRows; x++)
            {
                for (int y = 0; y < pColumns; y++)
                {
                    // wird nicht ausgeführt sobald pElements bereits erreicht wurde
                    if (i == pElements)
                    {
                        break;
                    }

                    // letzter Button wird als "New" gesetzt
                    if (i == pElements-1)
                    {
                        // NEW is always the last element, after the saved projects in enumeration
                        // order.
                        pButtons[x, y] = new Button("NEW");
                    }
                    // sonst als bereits angelegtes Projekt
                    else
                    {
                        pButtons[x, y] = new Button(pFilenames[i]);
                    }

                    pButtons[x, y].Parent = this;
                    // Kept hidden until OnVisibleChanged shows them.
                    pButtons[x, y].Visible = false;
                    pButtons[x, y].Text = pButtons[x, y].Name;

                    // grafische Aspekte
                    pButtons[x, y].Layout = Layout.Stretch;
                    pButtons[x, y].Texture = ContainerRessources.GetButtons(ButtonType.PBubbleMenuStatic)[0];
                    pButtons[x, y].HoverTexture = ContainerRessources.GetButtons(ButtonType.PBubbleMenuHover)[0];

                    i++;
                }
            }

            // Gesamtgröße des Menüs gesetzt
            Size = pParent.Size;
            // grafische Aspekte
            pAlpha = 0.75f;            
            this.Layout = Layout.Stretch;
        }

        // Navigations-Methoden, ähneln wegen Wiederholung der ColorMenu-Klasse. Aber hier wieder auf der X/Y-Achse
        // zum ho berspringen, sowie ermöglichen des überspringens ausserhalb des Gesamt-Menüs
        // Auswahl nach oben, unten, links, rechts

        public void Up()
        {
            int lastpos = pRowPos;

            pRowPos--;
            if (pRowPos < 0)
            {
                // Wenn zuir obersten Zeile gewünscht, zu untersten Zeile springen
                pRowPos = pRows - 1;
            }
            // The 1-based number of the target button in row-major order; any number above
            // pElements is an empty cell.
            int cell = pRowPos * pColumns + pColPos + 1;   /* Nummer des Buttons */
            // Example with 5 elements in 2 rows of 3: going up from row 0 in column 2 wraps to row
            // 1, cell 6 is empty, so it climbs back to row 0.
            while (cell > pElements)
            {
                // eine 'Reihe' höher, solange nicht vorhanden
                pRowPos--;
                cell -= pColumns;
            }

            // Hover is switched on the old and the new button only when the row really changed, so
            // exactly one stays highlighted.
            if (lastpos != pRowPos)
            {
                // offset für Bubble menu
                pButtons[lastpos, pColPos].ChangeHoverEffect();
                pButtons[pRowPos, pColPos].ChangeHoverEffect();
            }
        }

        public void Down()
        {
            int lastpos = pRowPos;

            pRowPos++;
            if (pRowPos >= pRows)
            {
                // wenn zu unterste Zeile gewünscht, gehe in die oberste
                pRowPos = 0;
            }

            int cell = pRowPos * pColumns + pColPos + 1;   /* Nummer des Buttons */
            // An empty target cell wraps to the top row instead of searching upward; row 0 is
            // always filled in every column.
            if (cell > pElements)
            {
                // für den Fall, dass eine zu große Reihe erreicht/gewünscht wird
                pRowPos = 0;
            }

            if (lastpos != pRowPos)
            {
                // offset für Bubble menu
                pButtons[lastpos, pColPos].ChangeHoverEffect();
                pButtons[pRowPos, pColPos].ChangeHoverEffect();
            }

        }

        public void Left()
        {
            int lastpos = pColPos;

            pColPos--;
           
            if (pColPos < 0)
            {
                // vom ersten ins letzte Element springen
                pColPos = pColumns - 1;
            }

            int cell = pRowPos * pColumns + pColPos + 1;   /* Nummer des Buttons */
            // Steps left until a filled cell is reached; only the last row can have empty cells.
            while (cell > pElements)
            {
                pColPos--;
                cell--;
            }
            
            if (lastpos != pColPos)
            {
                // offset für Bubble menu
                pButtons[pRowPos, lastpos].ChangeHoverEffect();
                pButtons[pRowPos, pColPos].ChangeHoverEffect();
            }
        }

        public void Right()
        {
            int lastpos = pColPos;

            pColPos++;
           
            // vom letzten ins erste Element springen
            if (pColPos >= pColumns)
            {
                pColPos = 0;
            }

            int cell = pRowPos * pColumns + pColPos + 1; /* Nummer des Buttons */
            // An empty cell wraps to column 0, which is always filled.
            if (cell > pElements)
            {
                pColPos = 0;
            }
            
            if (lastpos != pColPos)
            {
                // offset für Bubble menu
                pButtons[pRowPos, lastpos].ChangeHoverEffect();
                pButtons[pRowPos, pColPos].ChangeHoverEffect();
            }
        }

        // Auswahl bestätigt
        public void ChooseToLoad()
        {
            // geht ins Hauptmenü zurück
            StateManager.ReturnToPrevState();

            // im Falle, dass das Projekt neu angelegt werden soll, wird ein neues Projekt gesetzt
            if (pButtons[pRowPos, pColPos].Name == "NEW")
            {
                // The Projekt constructor clears the voxel record and the volume, so the new
                // project starts empty.
                Application.CurrentProjekt = new Projekt("NEW");
            }
            // sonst wird das ausgewählte Projekt geladen
            else
            {
                SaveLoad.LoadGameFile(pButtons[pRowPos, pColPos].Name);
            }            
        }
        
        // Für die Speichern-Funktion
        public void ChooseToSave()
        {
            // geht ins Hauptmenü zurück
            StateManager.ReturnToPrevState();
            // im Falle, dass das Projekt neu angelegt werden soll, wird ein neues Projekt gesetzt
            if (pButtons[pRowPos, pColPos].Name == "NEW")
            {
                // A new save is named from the element count, e.g. 4 existing saves give pElements
                // 5 and the file "P05".
                SaveLoad.SaveGameFile("P" + pElements.ToString().PadLeft(2, '0'), Application.CurrentProjekt, Application.PolyvoxManager.VolumeRecord);
            }
            else
            {
                SaveLoad.SaveGameFile(pButtons[pRowPos, pColPos].Name, Application.CurrentProjekt, Application.PolyvoxManager.VolumeRecord);
            }
            
        }

        // berechnung der neuen Buttongrößen/-position nach Anpassung(z.b. Screensize)

        // rechnet die neue Orientierung nach einer Größenänderung
        private void calculateNewSizes()
        {
            int Xoffset, Yoffset, sbreite;
            // Berechnet das Abstand so, 'dass es passt'
            if (pSize.X > pSize.Y)
            {
                Yoffset = 0;
                // Square buttons are sized to the shorter side. With 800×400, 2 rows, 3 columns
                // and gaps of 5: sbreite = (400-5)/2 = 197, and Xoffset = (800-591-10)/2 = 99
                // centres the grid.
                sbreite =(pSize.Y - ((pRows - 1) * pRowGap)) / pRows;
                Xoffset = (pSize.X - (pColumns * sbreite) -  ((pColumns - 1) * pColumnGap)) / 2;
            }
            else
            {
                Xoffset = 0;
                sbreite = (pSize.X - ((pColumns - 1) * pColumnGap)) / pColumns;
                Yoffset = (pSize.Y - (pRows * sbreite) - ((pRows - 1) * pRowGap)) / 2;
            }
                        
            int i = 0;

            for (int x = 0; x < pRows; x++)
            {
                for (int y = 0; y < pColumns; y++)
                {                    
                    // Stops at pElements because the trailing cells are null.
                    if (i == pElements)
                    {
                        break;
                    }

                    // Abstände hinzurechnen und gleichzeitig die 'neue improvisierte Größe / den Offset draufrechnen
                    pButtons[x, y].Bounds = new Rectangle(Xoffset + y * (sbreite + pColumnGap), Yoffset + x * (sbreite + pRowGap), sbreite, sbreite);

                    i++;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Buttons are laid out before the base handler runs.
            calculateNewSizes();
            // Größe bei Bedarf verändern
            base.OnSizeChanged(e);
        }

        protected override void OnVisibleChanging(EventArgs e)
        {
            // verstecken aller Buttons
            if (pVisible)
            {
                // Hides all buttons while the menu is still visible, before it changes state.
                for (int x = 0; x < pButtons.GetLength(0); x++)
                {  
                    for (int y = 0; y < pButtons.GetLength(1); y++)
                    {
                        if (pButtons[x,y] == null)
                        {
                            // A null cell only occurs at the end of the last row, so breaking ends
                            // that row.
                            break;
                        }

                        pButtons[x,y].Visible = false;
                    }
                }
            }

            base.OnVisibleChanging(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (pVisible)
            {
                // Counter
                int act = 0;

                // Sichtbar setzen der Buttons
                for (int x = 0; x < pButtons.GetLength(0); x++)
                {
                    for (int y = 0; y < pButtons.GetLength(1); y++)
                    {
                        if (act == pElements)
                        {
                            break;
                        }

                        // Only pElements buttons are shown; the loop stops before the null cells.
                        pButtons[x,y].Visible = true;
                        act++;
                    }
                }

                // Standarteinstellung für nachvollziehende Navigation, aktuelles Element wird hervorgehoben
                pButtons[pRowPos,pColPos].ActivateHoverEffect();
            }            
        }
        
        private static string[] getFiles(string Dir)
        {
            string[] Result;
            Result = Directory.GetFiles(Dir, "*.sav");

            for (int i = 0; i < Result.Length; i++)
            {
                Result[i] = Path.GetFileNameWithoutExtension(Result[i]);
            }
            return Result;
        }        
    }
}
