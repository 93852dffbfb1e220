/*
 * Abstract base that gives menu items storage for an activation type, an action, a selected index
 * and a collapsed index, each exposed as a plain get/set property.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Size = Microsoft.Xna.Framework.Point;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    public abstract class Item
    {
        /// <summary>
        /// Backs the ActivationType property; pOnAction below backs Action.
        /// </summary>
        private ActivationType pActionType;
        public ActivationType ActivationType
        {
            get
            {
                return pActionType;
            }
            set
            {
                pActionType = value;
            }
        }

        private Action pOnAction;
        public Action Action
        {
            get
            {
                return pOnAction;
            }
            set
            {
                pOnAction = value;
            }
        }

        private string pText;

        private int pSelectedIndex;

        /// <summary>
        /// Neither index is bounds-checked here; any int, including a negative one, is stored as
        /// given.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return pSelectedIndex;
            }
            set
            {
                pSelectedIndex = value;
            }
        }

        private int pCollapsedIndex;

        public int CollapsedIndex
        {
            get
            {
                return pCollapsedIndex;
            }
            set
            {
                pCollapsedIndex = value;
            }
        }
    }
}
