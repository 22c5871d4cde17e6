/*
 * Rotation choices for label records; PPLA maps Grau0 to 1 through Grau270 to 4.
 */
namespace Market.Lib.Forms.Labels
{
    public enum Rotacao
    {
        Grau0, 
        Grau90, 
        Grau180, 
        Grau270
    }
}
