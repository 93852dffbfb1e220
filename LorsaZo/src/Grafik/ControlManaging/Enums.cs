/*
 * Names the texture sets ContainerRessources.GetButtons looks up, and the activation kinds that
 * IMenu.ActivationType reports.
 */
namespace LorsaZo.Entwicklung.Grafik.ControlManaging {
    /// <summary>
    /// This enum defines different button types
    /// </summary>
    public enum ButtonType {
        MainMenuStatic,
        MainMenuHover,
        QuickMenuStatic,
        QuickMenuHover,
        QuickMenuSelected,
        QuickMenuSelectedHover,
        BigButton,
        /// <summary>
        /// ColorMenu uses the first texture of this set for each colour button, with
        /// BubbleMenuHover supplying its hover texture.
        /// </summary>
        BubbleMenuStatic,
        BubbleMenuHover,
        PBubbleMenuStatic,
        PBubbleMenuHover
    }

    public enum ActivationType {
        LayerForward,
        LayerBackward,
        OwnDelegate,
        Activation
    }
}
