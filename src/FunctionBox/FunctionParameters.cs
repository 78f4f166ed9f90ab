using Chaos;

namespace FunctionBox
{
    /// <summary>
    /// One affine function as the FunctionBox edits it: its six coefficients, colour, variation
    /// index and weight.
    /// </summary>
    public class FunctionParameters
    {
        public Coefs coefficients;
        public double color;
        public int variation;
        public double weight;

        public FunctionParameters()
        {
            coefficients = new Coefs();
        }
    }
}
