namespace BlockPalette
{
    /// <summary>
    /// Define enumerations used with methods and properties.
    /// </summary>
    /// 
    /// <remarks>
    /// Friendly names are defined in the descriptions for these items. 
    /// </remarks>
    
    public enum OS
    {
        /// <summary>NONE (0)</summary>
        None = 0,

        /// <summary>WIN 2000 (1)</summary>
        Win2000 = 1, 

        /// <summary>WIN XP (2)</summary>
        WinXP = 2, 

        /// <summary>WIN XP 64 (3)</summary>
        WinXP64 = 3, 

        /// <summary>WIN VISTA (4)</summary>
        WinVista = 4, 

        /// <summary>WIN 7 (5)</summary>
        Win7 = 5,
 
        /// <summary>WIN 8 (6)</summary>
        Win8 = 6,
 
        /// <summary>WIN 8.1 (7)</summary>
        Win81 = 7,
 
        /// <summary>WIN 10 (8)</summary>
        Win10 = 8
    }

    /// <summary>
    /// These are the nine text justifications, numbered row by row from top-left (0) to
    /// bottom-right (8). Middle Center is 4: its row is 1 and its column is 1, so 1*3+1 = 4. The
    /// explicit values keep that grid order even if members are reordered.
    /// </summary>
    public enum Justification : int
    {
        /// <summary>Top Left (0)</summary>
        TL = 0,

        /// <summary>Top Center (1)</summary>
        TC = 1,

        /// <summary>Top Right (2)</summary>
        TR = 2,

        /// <summary>Middle Left (3)</summary>
        ML = 3,

        /// <summary>Middle Center (4)</summary>
        MC = 4,

        /// <summary>Middle Right (5)</summary>
        MR = 5,

        /// <summary>Bottom Left (6)</summary>
        BL = 6,
        
        /// <summary>Bottom Center (7)</summary>
        BC = 7,
        
        /// <summary>Bottom Right (8)</summary>
        BR = 8
    }
}
