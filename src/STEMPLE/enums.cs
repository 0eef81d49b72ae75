namespace PDF_Printer3.STEMPLE
{
    /// <summary>Kind of a stamp design element: text, or the background (TLO).</summary>
    public enum elType { TEKST, TLO }

    /// <summary>Where a stamp is placed on the page.</summary>
    public enum StempelLocation { topLeft, topCenter, topRight, middleLeft, middleCenter, middleRight, bottomLeft, bottomCenter, bottomRight }
}

namespace PDF_Printer3
{
    /// <summary>Directions in which a list item is moved.</summary>
    public enum moveDirs { up, down, home, end }
}
