/*
 * Affine coefficients applied as x' = ax+by+c, y' = dx+ey+f.
 */
namespace Chaos
{
    public class Coefs
    {
        public double a;
        public double b;
        public double c;
        public double d;
        public double e;
        public double f;
    }
}
