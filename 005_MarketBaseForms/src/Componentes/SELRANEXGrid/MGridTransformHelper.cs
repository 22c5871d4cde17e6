using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

namespace Market.Base.Forms.Componentes.SELRANEXGrid {
  /// <summary>
  /// Static helpers only; every method is stateless and forwards to Matrix.TransformPoints, Matrix.TransformVectors or
  /// PrinterUnitConvert, so it can be called from any print or paint routine.
  /// </summary>
  public class MGridTransformHelper {
    #region Transform Methods

    /// <summary>
    /// Applies the specified transform matrix on the specified size
    /// </summary>
    /// <param name="matrix">The transform matrix</param>
    /// <param name="size">Size to be transformed</param>
    /// <returns>The transformed size</returns>
    public static SizeF Transform(Matrix matrix, SizeF size) {
      // The size is treated as a vector, so any translation in the matrix is ignored. With a
      // matrix that scales by 2 and offsets by 10, a size of 5x3 becomes 10x6.
      PointF[] pts = new PointF[] { new PointF(size.Width, size.Height) };
      // TransformVectors writes the result back into the array, which is why a one-element array is
      // used instead of the point itself.
      matrix.TransformVectors(pts);
      return new SizeF(pts[0].X, pts[0].Y);
    }

    /// <summary>
    /// Applies the specified transform matrix on the specified point
    /// </summary>
    /// <param name="matrix">The transform matrix</param>
    /// <param name="pt">The point to be transformed</param>
    /// <returns>The transformed point</returns>
    public static PointF Transform(Matrix matrix, PointF pt) {
      PointF[] pts = new PointF[] { pt };
      matrix.TransformPoints(pts);
      return pts[0];
    }

    /// <summary>
    /// Applies the specified transform matrix on the specified x and y coordinates
    /// </summary>
    /// <param name="matrix">The transform matrix</param>
    /// <param name="x">X coordinate to be transformed</param>
    /// <param name="y">Y coordinate to be transformed</param>
    /// <returns>The transformed point</returns>
    public static PointF Transform(Matrix matrix, float x, float y) {
      PointF[] pts = new PointF[] { new PointF(x, y) };
      matrix.TransformPoints(pts);
      return pts[0];
    }

    #endregion Transform Methods

    #region  PrinterUnitConvert Helper Methods

    #region Convert Margins Methods

    /// <summary>
    /// Converts a Margins value from source PrinterUnit to destination PrinterUnit
    /// </summary>
    /// <param name="m">The margins that needs to be converted</param>
    /// <param name="source">The PrinterUnit associated with the current margins</param>
    /// <param name="dest">The PrinterUnit that the current margins should be converted to</param>
    /// <returns>Converted margins</returns>
    /// <exception cref="System.ArgumentException">If the value of the source or dest PrinterUnit is invalid</exception>
    public static Margins Convert(Margins m, PrinterUnit source, PrinterUnit dest) {
      return System.Drawing.Printing.PrinterUnitConvert.Convert(m, source, dest);
    }

    #endregion Convert Margins Methods

    #region Convert Rectangle Methods

    /// <summary>
    /// Converts a Rectangle value from source PrinterUnit to destination PrinterUnit
    /// </summary>
    /// <param name="r">The rectangle that needs to be converted</param>
    /// <param name="source">The PrinterUnit associated with the current rectangle</param>
    /// <param name="dest">The PrinterUnit that the current rectangle should be converted to</param>
    /// <returns>Converted rectangle</returns>
    /// <exception cref="System.ArgumentException">If the value of the source or dest PrinterUnit is invalid</exception>
    public static Rectangle Convert(Rectangle r, PrinterUnit source, PrinterUnit dest) {
      return System.Drawing.Printing.PrinterUnitConvert.Convert(r, source, dest);
    }

    /// <summary>
    /// Converts a RectangleF value from source PrinterUnit to destination PrinterUnit
    /// </summary>
    /// <param name="r">The rectangle that needs to be converted</param>
    /// <param name="source">The PrinterUnit associated with the current rectangle</param>
    /// <param name="dest">The PrinterUnit that the current rectangle should be converted to</param>
    /// <returns>Converted rectangle</returns>
    /// <exception cref="System.ArgumentException">If the value of the source or dest PrinterUnit is invalid</exception>
    public static RectangleF Convert(RectangleF r, PrinterUnit source, PrinterUnit dest) {
      // PrinterUnitConvert has no RectangleF overload, so each side goes through the double
      // overload and is cast back to float.
      float left = (float)System.Drawing.Printing.PrinterUnitConvert.Convert((double)r.Left, source, dest);
      float top = (float)System.Drawing.Printing.PrinterUnitConvert.Convert((double)r.Top, source, dest);
      // Width and height are converted on their own rather than from right and bottom, so the
      // result keeps the same left-top-size layout as the input.
      float width = (float)System.Drawing.Printing.PrinterUnitConvert.Convert((double)r.Width, source, dest);
      float height = (float)System.Drawing.Printing.PrinterUnitConvert.Convert((double)r.Height, source, dest);
      return new RectangleF(left, top, width, height);
    }

    #endregion Convert Rectangle Methods

    #region Convert Float Methods

    /// <summary>
    /// Converts a float value from source PrinterUnit to destination PrinterUnit
    /// </summary>
    /// <param name="x">The float value that needs to be converted</param>
    /// <param name="source">The PrinterUnit associated with the current float value</param>
    /// <param name="dest">The PrinterUnit that the current float value should be converted to</param>
    /// <returns>Converted float value</returns>
    /// <exception cref="System.ArgumentException">If the value of the source or dest PrinterUnit is invalid</exception>
    public static float Convert(float x, PrinterUnit source, PrinterUnit dest) {
      return (float)System.Drawing.Printing.PrinterUnitConvert.Convert((double)x, source, dest);
    }

    #endregion Convert Float Methods

    #region Convert PaperSize Methods

    /// <summary>
    /// Converts a PaperSize value from source PrinterUnit to destination PrinterUnit
    /// </summary>
    /// <param name="paperSize">The paper size that needs to be converted</param>
    /// <param name="source">The PrinterUnit associated with the current rectangle</param>
    /// <param name="dest">The PrinterUnit that the current rectangle should be converted to</param>
    /// <returns>Converted rectangle</returns>
    /// <exception cref="System.ArgumentException">If the value of the source or dest PrinterUnit is invalid</exception>
    public static PaperSize Convert(PaperSize paperSize, PrinterUnit source, PrinterUnit dest) {
      // The int overload is used here, so fractional results are rounded to whole units by
      // PrinterUnitConvert.
      int width = System.Drawing.Printing.PrinterUnitConvert.Convert(paperSize.Width, source, dest);
      int height = System.Drawing.Printing.PrinterUnitConvert.Convert(paperSize.Height, source, dest);
      // RawKind is copied across so the converted size still matches the same paper kind; the
      // constructor alone would not keep it.
      return new PaperSize(paperSize.PaperName, width, height) {RawKind = paperSize.RawKind};
    }
    #endregion Convert PaperSize Methods
    #endregion PrinterUnitConvert Helper Methods
  }
}
