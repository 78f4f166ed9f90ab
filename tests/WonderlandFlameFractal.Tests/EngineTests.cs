using System;
using System.Threading;
using Chaos;
using ProbabilityRandom;
using Xunit;

namespace WonderlandFlameFractal.Tests
{
    /// <summary>
    /// The drawing pass's world window and the function picker it draws with.
    /// </summary>
    public class EngineTests
    {
        [Fact]
        public void ANonSquareImageKeepsTheSameScaleOnBothAxes()
        {
            // A rotation by one radian, and a jump onto the circle of radius 0.5: the flame is
            // that circle, which must stay round on a 400 x 300 image.
            ChaosGame game = new ChaosGame();
            game.CreateAffineFunctionsParameters(2);
            game.functionsCoefs[0].a = Math.Cos(1);
            game.functionsCoefs[0].b = -Math.Sin(1);
            game.functionsCoefs[0].d = Math.Sin(1);
            game.functionsCoefs[0].e = Math.Cos(1);
            game.functionsCoefs[1].c = 0.5;
            game.functionsWeights[0] = 0.5;
            game.functionsWeights[1] = 0.5;
            ManualResetEvent drawn = new ManualResetEvent(false);
            game.DrawingCompleteEvent += () => drawn.Set();

            game.DrawFlame(1, 10, 400, 300, 1, 0, 0, 1, true, 0.0);
            Assert.True(drawn.WaitOne(TimeSpan.FromSeconds(60)));

            double[,] hits = TestSupport.Get<double[,]>(game, "__alphaChannel");
            int left = 400, right = 0, top = 300, bottom = 0;
            for (int x = 0; x < 400; x++)
                for (int y = 0; y < 300; y++)
                    if (hits[x, y] > 0)
                    {
                        left = Math.Min(left, x);
                        right = Math.Max(right, x);
                        top = Math.Min(top, y);
                        bottom = Math.Max(bottom, y);
                    }
            Assert.InRange(bottom - top, 145, 155);
            Assert.InRange(right - left, bottom - top - 2, bottom - top + 2);
        }

        [Fact]
        public void APointARoundingErrorBelowTheWindowsEdgeLandsOnTheEdgePixel()
        {
            // One halving map towards (1, 1), the window's corner at zoom 1: its points pass
            // 1 - 2^-53, which the in-window test accepts.
            ChaosGame game = new ChaosGame();
            game.CreateAffineFunctionsParameters(1);
            game.functionsCoefs[0].a = 0.5;
            game.functionsCoefs[0].c = 0.5;
            game.functionsCoefs[0].e = 0.5;
            game.functionsCoefs[0].f = 0.5;
            game.functionsWeights[0] = 1;
            ManualResetEvent drawn = new ManualResetEvent(false);
            game.DrawingCompleteEvent += () => drawn.Set();

            game.DrawFlame(100, 1, 300, 300, 1, 0, 0, 1, true, 0.0);
            Assert.True(drawn.WaitOne(TimeSpan.FromSeconds(60)));

            double[,] hits = TestSupport.Get<double[,]>(game, "__alphaChannel");
            Assert.True(hits[299, 299] > 0);
        }

        [Fact]
        public void ExactNextHoldsAnIndexToItsShareOfTheCount()
        {
            // Weights that sum to 0.5 leave the rest of the lookup table to index 0, so Next alone
            // returns it three times in four; ExactNext holds it back towards its share.
            RandomManager plain = new RandomManager(0, 1, 1);
            RandomManager exact = new RandomManager(0, 1, 1);
            plain.probabilityList[0] = exact.probabilityList[0] = 0.25;
            plain.probabilityList[1] = exact.probabilityList[1] = 0.25;
            plain.GenerateNext();
            exact.GenerateExactNext(1000);

            int plainZeros = 0, exactZeros = 0;
            for (int i = 0; i < 1000; i++)
            {
                if (plain.Next() == 0) plainZeros++;
                if (exact.ExactNext() == 0) exactZeros++;
            }
            Assert.InRange(plainZeros, 700, 800);
            Assert.InRange(exactZeros, 550, 680);
        }
    }
}
