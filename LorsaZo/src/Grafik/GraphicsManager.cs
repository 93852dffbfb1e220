/*
 * Builds and runs the on-screen interface on top of the 3D scene: a scaled logo, a 3D cursor, a
 * camera, and the menus held by a ContainerManager. The constructor loads the logo, places the
 * camera, and then fills the main menu and the quick menu with entries. Each entry's delegate
 * changes brush density, drawing mode, shapes or the camera through the static StateManager and
 * Voxel. Update makes one menu visible according to StateManager.CurrMode and then updates the
 * container. DrawSpriteBatch draws the logo, the status, and the menus only in menu modes.
 * StateManager.LastDensity holds the brush density so that erasing, which sets density 0, can
 * later be undone.
 */
using System.Linq;
using System;

using LorsaZo.Entwicklung.Grafik.ControlManaging;
using LorsaZo.Entwicklung.Core;
using LorsaZo.Entwicklung.PolyVox;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;



namespace LorsaZo.Entwicklung.Grafik
{
    /// <summary>
    /// This Class manages the drawing of all 3d assets, the gui and all other graphical stuff
    /// </summary>
    public class GraphicsManager : BaseManager
    {
        #region fields

        private readonly Color pMaskColor = Color.Magenta;
        /// <summary>
        /// These are the quick menu button labels. InitializeQuickMenu builds a button for every
        /// label except the last, so there are six buttons at indices 0 to 5. Index i also selects
        /// icon i, so this order must match ContainerRessources.GetIcons() and the SubItems indices
        /// used by the actions.
        /// </summary>
        private readonly string[] pLabels = new[] { "Pinsel", "Kamera", "Farbpalette", "Kamera Reset", "Radierer", "Screenshot", "Zurück" };
        private SpriteBatch pSpriteBatch;
        /// <summary>
        /// Because this field is static, every construction overwrites it for all instances.
        /// </summary>
        private static GraphicsDeviceManager pGraphics;

        private Texture2D pLogo;

        private Cursor3D pCursor;
        private Camera3D pCamera;
        private Rectangle pLogoBounds;
        private ContainerManager pContainer;

        #endregion

        public Camera3D Camera
        {
            get { return pCamera; }
        }

        public Cursor3D Cursor
        {
            get { return pCursor; }
        }

        public PainectMenu MainMenu
        {
            get { return pContainer.MainMenu; }
        }

        public QuickMenu QuickMenu
        {
            get { return pContainer.QuickMenu; }
        }

        public ColorMenu ColorMenu
        {
            get { return pContainer.ColorMenu; }
        }

        public ProjectMenu ProjectMenu
        {
            get { return pContainer.ProjectMenu; }
        }
       
        public Color MaskColor
        {
            get { return pMaskColor; }
        }


        /// <summary>
        /// will start the 3d graphic management
        /// </summary>
        /// <param name="_game"></param>
        /// <param name="_sBatch"></param>
        /// <param name="_gDManager"></param>
        public GraphicsManager(Application _game, SpriteBatch _sBatch, GraphicsDeviceManager _gDManager)
            : base(_game)
        {     
            pSpriteBatch = _sBatch;
            pGraphics = _gDManager;

            // Logo
            pLogo = Entwicklung.Core.ContentManager.loadContent<Texture2D>("textures/logo");
            // The logo is drawn at one fifth of its size in the top-right corner. For example, a
            // back buffer 1280 wide and a logo 500 wide give x = 1280 - 100 = 1180 and a width of
            // 100.
            pLogoBounds = new Rectangle(pGraphics.PreferredBackBufferWidth - pLogo.Width / 5, 0, pLogo.Width / 5, pLogo.Height / 5);
            
            // Cursor
            pCursor = new Cursor3D(Vector3.Zero);
            
            // Camera
            pCamera = new Camera3D(_gDManager.GraphicsDevice.Viewport);
            // Each camera setter rebuilds the view matrix and frustum. The camera ends up 75 units
            // along +Z looking at the origin. The Kamera Reset action repeats these values, so the
            // two places must change together.
            pCamera.LookAt = Vector3.Zero;
            pCamera.Position = new Vector3(0, 0, 75);
            
            // Menus
            pContainer = new ContainerManager(pGraphics.GraphicsDevice, pParent.Window, pSpriteBatch);

            // Main Menu
            InitializeMainMenu();

            // Quick Menu
            InitializeQuickMenu();
        }


        /// <summary>
        /// will initialize all entries in the main menu
        /// </summary>
        private void InitializeMainMenu()
        {
            // mItem is first the main menu, as parent of the top-level entries. It is then
            // reassigned to each top-level entry so that the following sub-items attach under it.
            IMenu<MenuItem> mItem = pContainer.MainMenu;

            // The first four entries sit at indices 0 to 3, and the blocks below fetch them by
            // position. Reordering these Adds therefore moves sub-items under the wrong parent.
            pContainer.MainMenu.SubItems.Add(new MenuItem("Projekt", mItem));
            pContainer.MainMenu.SubItems.Add(new MenuItem("Pinsel", mItem));
            pContainer.MainMenu.SubItems.Add(new MenuItem("Formen", mItem));
            pContainer.MainMenu.SubItems.Add(new MenuItem("Modus", mItem));
            pContainer.MainMenu.SubItems.Add(new MenuItem("Screenshot", delegate
            {
                // After the screenshot, the previous state is restored so the main menu closes.
                pParent.TakeScreenshot();
                StateManager.ReturnToPrevState();
            }, mItem));
            pContainer.MainMenu.SubItems.Add(new MenuItem("Programm beenden", delegate
            {
                pParent.Exit();
            }, mItem));

            // Projekt
            mItem = pContainer.MainMenu.SubItems[0];
            // Project sub-items: "Neu" replaces the current project, while "Laden" and "Speichern"
            // first leave the main menu state and then open the project menu in load or save mode.
            mItem.SubItems.Add(new MenuItem("Neu", delegate
            {
                Application.CurrentProjekt = new Projekt("NEW");
            }, mItem));
            mItem.SubItems.Add(new MenuItem("Laden", delegate
            {
                StateManager.ReturnToPrevState();
                StateManager.ChangeState(eModus.loadmenu);
            }, mItem));
            mItem.SubItems.Add(new MenuItem("Speichern", delegate
            {
                StateManager.ReturnToPrevState();
                StateManager.ChangeState(eModus.savemenu);
            }, mItem));

            // Pinsel
            mItem = pContainer.MainMenu.SubItems[1];
            // Brush size cycles from 1 to 2 to 3 and back to 1. From 3 it wraps and sets
            // LastDensity to 1. Otherwise density and LastDensity each rise by one, so density 2
            // becomes 3.
            mItem.SubItems.Add(new MenuItem("Pinseldicke", delegate
            {
                // If Maximum Thickness is reached, go back to minimum thickness
                if (Voxel.CurrentVoxel.getDensity() == 3) // Maximum Wert
                {
                    Voxel.SetDensity(1);
                    StateManager.LastDensity = 1;
                }
                else
                {
                    Voxel.SetDensity((byte)(Voxel.CurrentVoxel.getDensity() + 1));
                    StateManager.LastDensity++;
                }
            }, mItem));
            mItem.SubItems.Add(new MenuItem("Farbwahl", delegate
            {
                StateManager.ReturnToPrevState();
                StateManager.ChangeState(eModus.colormenu);
            }, mItem));

            // Formen
            mItem = pContainer.MainMenu.SubItems[2];
            mItem.SubItems.Add(new MenuItem("Kugel", delegate
            {
                // The sphere's size argument scales with brush size: density 3 passes 30.
                Application.PolyvoxManager.SetSphereAt(pParent.GrafikManager.Cursor.Position, 10 * StateManager.LastDensity);
            }, mItem));
            // The second corner is the cursor plus 5·LastDensity on every axis. For example,
            // density 2 with the cursor at (0,0,0) gives a block to (10,10,10).
            mItem.SubItems.Add(new MenuItem("Quader", delegate
            {
                // One Edge from cursor, other one is 5 cubes in every direction
                Application.PolyvoxManager.SetBlockAt(pParent.GrafikManager.Cursor.Position, Vector3.Add(pParent.GrafikManager.Cursor.Position, new Vector3(5 * StateManager.LastDensity)));
            }, mItem));

            // Modus
            mItem = pContainer.MainMenu.SubItems[3];
            mItem.SubItems.Add(new MenuItem("Zeichnen", delegate
            {
               // Drawing restores density from LastDensity, which undoes the 0 that erasing leaves
               // behind.
               Voxel.SetDensity(StateManager.LastDensity);
               StateManager.ChangeState(eModus.painting);
            }, mItem));
            mItem.SubItems.Add(new MenuItem("Bewegen", delegate
            {
               Voxel.SetDensity(StateManager.LastDensity);
               // The moving state is entered with MoveChangeMode set to painting.
               StateManager.MoveChangeMode = eModus.painting;
               StateManager.ChangeState(eModus.moving);
            }, mItem));
            mItem.SubItems.Add(new MenuItem("Kamera", delegate
            {
               StateManager.ChangeState(eModus.cameraModeOrbital); 
            }, mItem));
            mItem.SubItems.Add(new MenuItem("Radieren", delegate
            {
               // LastDensity must be saved before the density is zeroed. Swapping the order would
               // store 0, and later modes would restore an empty brush.
               StateManager.LastDensity = Voxel.CurrentVoxel.getDensity();  // lastdensity = density vor dem radieren, bei mode-wechsel wieder zurücksetzen in statemanager
               Voxel.SetDensity((byte)0);
               StateManager.ChangeState(eModus.eraser); 
            }, mItem));


        }

        /// <summary>
        /// Initializes the QuickMenu with icons and actions for its buttons.
        /// </summary>
        private void InitializeQuickMenu()
        {
            // The local variable is captured by every action delegate below, so the actions act on
            // the container's quick menu.
            IMenu<QuickMenuItem> QuickMenu = pContainer.QuickMenu;

            //creation of all buttons
            for(int i = 0; i < pLabels.Length - 1; ++i)
            {
                QuickMenuItem item = new QuickMenuItem(pLabels[i], QuickMenu);
                item.Icon = ContainerRessources.GetIcons()[i];
                // Buttons run their own Action, and those actions are assigned below by SubItems
                // index after all buttons exist.
                item.ActivationType = ActivationType.OwnDelegate;
                QuickMenu.SubItems.Add(item);
            }

            // Pinseldicke
            QuickMenu.SubItems[0].Action = delegate
            {
                 // if Maximum Thickness is reached, go back to minimum thickness
                if (Voxel.CurrentVoxel.getDensity() == 3) // Maximum Wert
                {
                    // This is the same 1→2→3→1 cycle as the main menu's Pinseldicke entry, so the
                    // two copies must stay in step.
                    Voxel.SetDensity(1);
                    StateManager.LastDensity = 1;
                }
                else
                {
                    Voxel.SetDensity((byte)(Voxel.CurrentVoxel.getDensity() + 1));
                    StateManager.LastDensity++;
                }
            };

            // Kamera
            QuickMenu.SubItems[1].Action = delegate
            {
                // Camera-Mode enabled? Move-Mode enabled?
                if (StateManager.PrevMode != eModus.cameraModeOrbital && StateManager.PrevMode != eModus.cameraModeLook)
                {
                    // The camera button is a toggle keyed on PrevMode. Outside the camera modes,
                    // it resets the eraser icon to its normal icon 4, shows the active camera icon
                    // 10, and records orbital camera. Otherwise it shows icon 1 again and records
                    // moving.
                    QuickMenu.SubItems[4].Icon = ContainerRessources.GetIcons()[4];
                    QuickMenu.SubItems[1].Icon = ContainerRessources.GetIcons()[10];

                    StateManager.PrevMode = eModus.cameraModeOrbital;
                }
                else
                {
                    QuickMenu.SubItems[1].Icon = ContainerRessources.GetIcons()[1];
                    // Leaving camera mode restores LastDensity. If the camera was entered while
                    // erasing, this is what brings the brush back from 0.
                    Voxel.SetDensity(StateManager.LastDensity);
                    StateManager.MoveChangeMode = eModus.painting;

                    StateManager.PrevMode = eModus.moving;
                }
            };

            // Farbpalette
            QuickMenu.SubItems[2].Action = delegate { StateManager.ReturnToPrevState(); StateManager.PrevMode = eModus.colormenu; };
            
            // Kamera Reset
            QuickMenu.SubItems[3].Action = delegate
            {
                // These values repeat the constructor's camera defaults, and the cursor also
                // returns to the origin.
                pCamera.LookAt = Vector3.Zero;
                pCamera.Position = new Vector3(0, 0, 75);
                pCursor.SetTo(Vector3.Zero);
            };
            
            // Radieren
            QuickMenu.SubItems[4].Action = delegate
            {
                // The eraser is a toggle. Entering it shows the normal camera icon 1 and the
                // active eraser icon 11, saves the density, sets it to 0, and records eraser in
                // PrevMode. Leaving restores the saved density and records moving.
                if (StateManager.PrevMode != eModus.eraser)
                {
                    QuickMenu.SubItems[1].Icon = ContainerRessources.GetIcons()[1];
                    QuickMenu.SubItems[4].Icon = ContainerRessources.GetIcons()[11];
                    StateManager.LastDensity = Voxel.CurrentVoxel.getDensity();  // lastdensity = density vor dem radieren, bei mode-wechsel wieder zurücksetzen in statemanager
                    Voxel.SetDensity((byte)0);

                    StateManager.PrevMode = eModus.eraser;
                }
                else
                {
                    QuickMenu.SubItems[4].Icon = ContainerRessources.GetIcons()[4];
                    Voxel.SetDensity(StateManager.LastDensity);
                    StateManager.MoveChangeMode = eModus.painting;

                    StateManager.PrevMode = eModus.moving;
                }

            };

            // Screenshot
            QuickMenu.SubItems[5].Action = delegate { pParent.TakeScreenshot(); };
        }
        

        /// <summary>
        /// Drawing of the 3d-elements.
        /// </summary>
        /// <param name="gameTime">contains the game time</param>
        public override void Draw(GameTime gameTime)
        {
            // The camera is passed so the cursor can be drawn with its view and projection
            // matrices.
            pCursor.Draw(gameTime, pCamera);
        }

        /// <summary>
        /// Drawing of 2d-assets, like GUI-Elements
        /// </summary>
        /// <param name="gameTime">contains the game time</param>
        /// <param name="batch">spritebatch used to draw</param>
        public void DrawSpriteBatch(GameTime gameTime, SpriteBatch batch)
        {
            // Untinted, so the logo keeps its own colours.
            batch.Draw(pLogo, pLogoBounds, Color.White);
            
            // Status-Info
            StatusInfo.DrawStatus(batch);

            // GUI
            switch (StateManager.CurrMode)
            {
                // The container is drawn only in these five menu modes, which are the same modes
                // in which Update makes a menu visible.
                case eModus.mainmenu:
                case eModus.quickmenu:
                case eModus.colormenu:
                case eModus.savemenu:
                case eModus.loadmenu:
                    pContainer.Draw(gameTime, batch);
                break;

                default:
                break;
            }
        }

    /// <summary>
    /// Updating of all graphic relevant data
    /// </summary>
    /// <param name="gameTime">contains the game time</param>
    public override void Update(GameTime gameTime)
    {
        // Each menu mode shows exactly one menu, and save and load both show ProjectMenu. Any
        // other mode hides all four menus.
        switch (StateManager.CurrMode)
        {
            // Visibility of all Menus
            case eModus.mainmenu:
                pContainer.MainMenu.Visible = true;
                pContainer.QuickMenu.Visible = false;
                pContainer.ColorMenu.Visible = false;
                pContainer.ProjectMenu.Visible = false;
            break;

            case eModus.quickmenu:
                pContainer.MainMenu.Visible = false;
                pContainer.QuickMenu.Visible = true;
                pContainer.ColorMenu.Visible = false;
                pContainer.ProjectMenu.Visible = false;
            break;

            case eModus.colormenu:
                pContainer.MainMenu.Visible = false;
                pContainer.QuickMenu.Visible = false;
                pContainer.ColorMenu.Visible = true;
                pContainer.ProjectMenu.Visible = false;
                break;

            case eModus.savemenu:
                pContainer.MainMenu.Visible = false;
                pContainer.QuickMenu.Visible = false;
                pContainer.ColorMenu.Visible = false;
                pContainer.ProjectMenu.Visible = true;
                break;

            case eModus.loadmenu:
                pContainer.MainMenu.Visible = false;
                pContainer.QuickMenu.Visible = false;
                pContainer.ColorMenu.Visible = false;
                pContainer.ProjectMenu.Visible = true;
                break;

            default:
                pContainer.MainMenu.Visible = false;
                pContainer.QuickMenu.Visible = false;
                pContainer.ColorMenu.Visible = false;
                pContainer.ProjectMenu.Visible = false;
            break;
        }
        // The container is updated every frame in every mode, after visibility has been set for
        // that frame.
        pContainer.Update(gameTime);
    }
}
}
