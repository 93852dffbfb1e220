/*
 * Each texture kind is loaded through Core.ContentManager the first time it is asked for and kept
 * in its own static field, so later requests skip the load. GetButtons picks the cached array for
 * a ButtonType. Pendant gives the paired look of a type, so a caller can switch a button between
 * its static and hover textures and then fetch the new set with GetButtons. Icons, the label and
 * the cursor follow the same pattern. GetFont has no field of its own and asks the content manager
 * again on each call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using LorsaZo.Entwicklung.Core;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    /// <summary>
    /// Caches textures on first request; every caller gets the same shared arrays, so changes to
    /// them are seen everywhere.
    /// </summary>
    static class ContainerRessources
    {
        #region Buttons

        /// <summary>
        /// One-element array holding the big button texture; it stays null until BigButton is first
        /// requested.
        /// </summary>
        private static Texture2D[] pBigButton;
        /// <summary>
        /// Static main menu textures, where slot k holds file "Button k+1"; the same array is
        /// returned on every later request.
        /// </summary>
        private static Texture2D[] pStandardButtons;
        /// <summary>
        /// Hover counterparts of the main menu textures, numbered like the static set, so slot 3
        /// here is the hover look of slot 3 there.
        /// </summary>
        private static Texture2D[] pStandardButtonsHover;

        /// <summary>
        /// Quick menu sets come in four looks of six textures each: static, hover, selected and
        /// selected hover.
        /// </summary>
        private static Texture2D[] pStandardButtonQM;
        private static Texture2D[] pStandardButtonQMHover;
        private static Texture2D[] pStandardButtonQMSelected;
        private static Texture2D[] pStandardButtonQMSelectedHover;

        /// <summary>
        /// Bubble and project bubble kinds each hold a single texture, kept as one-element arrays.
        /// </summary>
        private static Texture2D[] pStandardButtonBM;
        private static Texture2D[] pStandardButtonBMHover;

        private static Texture2D[] pStandardButtonPBM;
        private static Texture2D[] pStandardButtonPBMHover;

        /// <summary>
        /// The switch selects one cached field. A null field means it has not been loaded yet, and
        /// only then is it filled. Each later call returns the same array instance.
        /// </summary>
        internal static Texture2D[] GetButtons(ButtonType Type)
        {
            switch (Type)
            {
                case ButtonType.MainMenuStatic:
                    {
                        if (pStandardButtons == null)
                        {
                            // Slot i is loaded from file number i + 1; for example, slot 7 reads
                            // "textures/Buttons/Static/Button 8".
                            pStandardButtons = new Texture2D[8];
                            // The index is increased inside the file name, so slot 0 loads "Button
                            // 1" and slot 7 loads "Button 8".
                            for (int i = 0; i < pStandardButtons.Length; )
                                pStandardButtons[i] = Core.ContentManager.loadContent<Texture2D>(
                                    string.Format("textures/Buttons/Static/Button {0}", ++i));
                        }
                        return pStandardButtons;
                    }
                case ButtonType.MainMenuHover:
                    {
                        if (pStandardButtonsHover == null)
                        {
                            pStandardButtonsHover = new Texture2D[8];
                            // Same 1-based numbering as the static set, with " Hover" added after
                            // the number, so slot 0 reads "Button 1 Hover".
                            for (int i = 0; i < pStandardButtonsHover.Length; )
                                pStandardButtonsHover[i] = Core.ContentManager.loadContent<Texture2D>(
                                    string.Format("textures/Buttons/Hover/Button {0} Hover", ++i));
                        }
                        return pStandardButtonsHover;
                    }

                case ButtonType.QuickMenuStatic:
                    {
                        if (pStandardButtonQM == null)
                        {
                            pStandardButtonQM = new Texture2D[6];
                            // Quick menu sets hold six textures, numbered 1 to 6 in the file
                            // names.
                            for (int i = 0; i < pStandardButtonQM.Length; )
                                pStandardButtonQM[i] = Core.ContentManager.loadContent<Texture2D>(
                                    string.Format("textures/Buttons/Static/QM Button {0}", ++i));
                        }
                        return pStandardButtonQM;
                    }
                case ButtonType.QuickMenuHover:
                    {
                        if (pStandardButtonQMHover == null)
                        {
                            pStandardButtonQMHover = new Texture2D[6];
                            for (int i = 0; i < pStandardButtonQMHover.Length; )
                                pStandardButtonQMHover[i] = Core.ContentManager.loadContent<Texture2D>(
                                    string.Format("textures/Buttons/Hover/QM Button {0} Hover", ++i));
                        }
                        return pStandardButtonQMHover;
                    }
                case ButtonType.QuickMenuSelected:
                    {
                        if (pStandardButtonQMSelected == null)
                        {
                            // Selected textures are read from the Static folder, while the
                            // selected hover set in the next case comes from the Hover folder.
                            pStandardButtonQMSelected = new Texture2D[6];
                            for (int i = 0; i < pStandardButtonQMSelected.Length; )
                                pStandardButtonQMSelected[i] = Core.ContentManager.loadContent<Texture2D>(
                                    string.Format("textures/Buttons/Static/QM Button {0} Selected", ++i));
                        }
                        return pStandardButtonQMSelected;
                    }
                case ButtonType.QuickMenuSelectedHover:
                    {
                        if (pStandardButtonQMSelectedHover == null)
                        {
                            pStandardButtonQMSelectedHover = new Texture2D[6];
                            for (int i = 0; i < pStandardButtonQMSelectedHover.Length; )
                                pStandardButtonQMSelectedHover[i] = Core.ContentManager.loadContent<Texture2D>(
                                    string.Format("textures/Buttons/Hover/QM Button {0} Selected Hover", ++i));
                        }
                        return pStandardButtonQMSelectedHover;
                    }

                // Single-texture kinds index the result with [0], as the main menu does when it
                // sizes its big button.
                case ButtonType.BigButton:
                    {
                        if (pBigButton == null)
                        {
                            // Single-texture kinds are still returned as one-element arrays so all
                            // kinds share one return type.
                            pBigButton = new Texture2D[] { Core.ContentManager.loadContent<Texture2D>("textures/Buttons/BigButton") };
                        }
                        return pBigButton;
                    }
                // Bubble buttons have static and hover looks but no selected looks, and Pendant
                // pairs them in the same way.
                case ButtonType.BubbleMenuStatic:
                    {
                        if (pStandardButtonBM == null)
                        {
                            pStandardButtonBM = new Texture2D[] { 
                            Core.ContentManager.loadContent<Texture2D>("textures/Buttons/Static/Bubble Button Static") };
                        }
                        return pStandardButtonBM;
                    }
                case ButtonType.BubbleMenuHover:
                    {
                        if (pStandardButtonBMHover == null)
                        {
                            pStandardButtonBMHover = new Texture2D[] { 
                            Core.ContentManager.loadContent<Texture2D>("textures/Buttons/Hover/Bubble Button Hover") };
                        }
                        return pStandardButtonBMHover;
                    }
                case ButtonType.PBubbleMenuStatic:
                    {
                        if (pStandardButtonPBM == null)
                        {
                            pStandardButtonPBM = new Texture2D[] { 
                            Core.ContentManager.loadContent<Texture2D>("textures/Buttons/Static/Project Button Static") };
                        }
                        return pStandardButtonPBM;
                    }
                case ButtonType.PBubbleMenuHover:
                    {
                        if (pStandardButtonPBMHover == null)
                        {
                            pStandardButtonPBMHover = new Texture2D[] { 
                            Core.ContentManager.loadContent<Texture2D>("textures/Buttons/Hover/Project Button Hover") };
                        }
                        return pStandardButtonPBMHover;
                    }

                // Unknown types give null, so callers that index the result fail there.
                default:
                    // The default branch is reached only by ButtonType values that none of the
                    // cases above name.
                    return null;
            }
        }

        #endregion

        #region Icons

        /// <summary>
        /// Twelve icon textures, cached together on the first GetIcons call.
        /// </summary>
        private static Texture2D[] pIcons;

        internal static Texture2D[] GetIcons()
        {
            if (pIcons == null)
            {
                // A fixed count of twelve means files 0 to 11 must all exist; the first one that
                // fails to load stops the loop.
                pIcons = new Texture2D[12];
                // Unlike the buttons, the index is increased after it is used, so icon files are
                // named 0 to 11.
                for (int i = 0; i < pIcons.Length; )
                    pIcons[i] = Core.ContentManager.loadContent<Texture2D>(
                        string.Format("textures/Icons/{0}", i++));
            }

            return pIcons;
        }

        #endregion

        /// <summary>
        /// Maps a static look to its hover look and back; switching twice gives the original type.
        /// </summary>
        internal static ButtonType Pendant(ButtonType Type)
        {
            // Each static type maps to its hover type and back. The selected quick menu looks pair
            // only with each other, so toggling hover on a selected button keeps it selected.
            switch (Type)
            {
                case ButtonType.MainMenuStatic:
                    return ButtonType.MainMenuHover;
                case ButtonType.MainMenuHover:
                    return ButtonType.MainMenuStatic;

                case ButtonType.QuickMenuStatic:
                    return ButtonType.QuickMenuHover;
                case ButtonType.QuickMenuHover:
                    return ButtonType.QuickMenuStatic;
                case ButtonType.QuickMenuSelected:
                    return ButtonType.QuickMenuSelectedHover;
                case ButtonType.QuickMenuSelectedHover:
                    return ButtonType.QuickMenuSelected;

                // Returning the same type lets callers toggle any button without first checking
                // whether it has a hover look.
                case ButtonType.BigButton:
                    // The big button has no hover look and maps to itself.
                    return ButtonType.BigButton;
                case ButtonType.BubbleMenuStatic:
                    return ButtonType.BubbleMenuHover;
                case ButtonType.BubbleMenuHover:
                    return ButtonType.BubbleMenuStatic;
                case ButtonType.PBubbleMenuStatic:
                    return ButtonType.PBubbleMenuHover;
                case ButtonType.PBubbleMenuHover:
                    return ButtonType.PBubbleMenuStatic;

                // Types not listed here throw, while GetButtons returns null for unknown types;
                // callers must handle both outcomes.
                default:
                    throw new System.ArgumentException();
            }
        }

        private static Texture2D pLabel;
        /// <summary>
        /// The label is a single texture, cached in pLabel after the first call.
        /// </summary>
        internal static Texture2D GetLabel()
        {
            if (pLabel == null)
                pLabel = Core.ContentManager.loadContent<Texture2D>("textures/Buttons/Label");

            return pLabel;
        }

        private static Texture2D pCursor;
        /// <summary>
        /// The cursor texture loads on the first read of this property, not when the class is first
        /// used.
        /// </summary>
        internal static Texture2D Cursor
        {
            get
            {
                if (pCursor == null)
                    pCursor = Core.ContentManager.loadContent<Texture2D>("textures/Cursor");

                return pCursor;
            }
        }

        /// <summary>
        /// Any load failure, such as a missing font, gives null instead of an exception; callers
        /// must check for null.
        /// </summary>
        internal static SpriteFont GetFont(string FontName)
        {
            // The font name is appended to "objects/Fonts/"; for example, "Arial" becomes
            // "objects/Fonts/Arial".
            try
            {
                return Core.ContentManager.loadContent<SpriteFont>("objects/Fonts/" + FontName);
            }
            catch
            {
                // The catch has no exception type, so every failure from the load, of any kind,
                // becomes this null result.
                return null;
            }
        }
    }
}
