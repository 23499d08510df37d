using System;

namespace evtalio
{
    public enum DisplayType
    {
        none,
        xv1D,
        xy2D,
        xy3D,
        xz3D,
        yz3D
    }

    /// <summary>
    /// Explicit numbers. unknown is 0, so it is also the default of an unset field.
    /// </summary>
    public enum ExecutorMode : int
    {
        unknown = 0,
        LOCAL = 1,
        REMOTE = 2,
        CLOUD = 3
    }   

    /// <summary>
    /// The values are implicit from 0. Add new members at the end so the existing numbers stay the
    /// same.
    /// </summary>
    public enum BatchLineStatus
    {
        Idle,
        Running,
        InQueue,
        Done,
        Error,
        Preparing,
        Finishing,
        Canceled,
        Stopping,
        Transmitted
    }

    /// <summary>
    /// Cast to int, so the position fixes each value. Insert new scales at the end only.
    /// </summary>
    public enum ColorScaleType : int
    {
        LinDivider, // This is the default colorscale without black, gray, and white colors.
        Viridis,
        Cividis, // Cividis color scale only names (Linspace equivalent to Viridis); Cividis, CividisR, CividisGW, CividisGWR, CividisGWRTemp, CividisGWRConc, CividisGWRSpec
        Plasma,
        BlackBody,
        Inferno,
        Kindlmann,
        KindlmannExtended,
        GrayScale,
        WhiteBlue,
        WhiteRed,
        RainbowDivider, //same as AllColors
        AllColors,
        DivDivider,
        BlueWhiteRed,
        BlueGrayRed,
        BrownWhiteTurq,
        PinkWhiteGreen,
        VioletWhiteGreen,
        OrangeWhiteViolet,
        BlueGreenRed,
        customDivider,
        custom1,
        custom2,
    }

    public delegate void ExecuterFinishedEventHandler(TheExecutorBase sender, EventArgs e);

    public delegate void CurrentRowChangedEventHandler();

    public delegate void FileNameChangedEventHandler(object sender, EventArgs e);

}
