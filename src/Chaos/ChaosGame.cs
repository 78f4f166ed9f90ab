/*
 * Renders a fractal flame in two background passes and leaves the result in workImage. DrawFlame
 * runs the chaos game: it repeatedly picks a weighted random function, applies its affine
 * coefficients and a nonlinear variation, and counts hits and sums colors per oversampled pixel.
 * Colorize then turns those counts into colors using log density, gamma, vibrancy and the palette,
 * applies optional blur and a caption, and scales the bitmap down into workImage. The caller must
 * size the function arrays with CreateAffineFunctionsParameters and fill them, then call
 * DrawFlame, and call Colorize only after DrawingCompleteEvent, because it reads the buffers and
 * maxima the draw pass leaves in fields. Both passes report progress through public fractions that
 * a 200 ms timer prompts listeners to read.
 */
using System.Drawing;
using Chaos;
using ColorPalette;
using System.Threading;
using System;
using System.Runtime.InteropServices;

namespace Chaos
{

    /// <summary>
    /// One instance holds one render at a time, because both passes share the buffer fields and the
    /// single timerTicker field.
    /// </summary>
    public class ChaosGame
    {
        #region " Public variables "
        private ThreadPriority processPriority;
        /// <summary>
        /// Read only when DrawFlame or Colorize creates its worker thread, so a change takes effect
        /// on the next pass, not on a thread already running.
        /// </summary>
        public ThreadPriority ProcessPriority
        {
            get { return processPriority; }
            set { processPriority = value; }
        }

        /// <summary>
        /// Static, so every constructed instance rewrites the same array; entry i is the display
        /// name for variation index i in the Variations switch.
        /// </summary>
        public static string[] variationsName;
        #endregion
        #region "Private varaibles "

        private Thread drawThread;
        private Thread colorizeThread;

        /// <summary>
        /// Each DrawFlame or Colorize call stores a new timer here, and the finishing worker or a
        /// Cancel call disposes whichever timer is stored at that moment.
        /// </summary>
        private Timer timerTicker;

        public delegate void Event();



        #endregion
        #region " Event procedures "
        /// <summary>
        /// Tick events come from the timer's thread-pool callbacks and completion events from the
        /// worker thread, never from the thread that started the pass.
        /// </summary>
        public event Event DrawingTimerTickEvent;
        public event Event ColoringTimerTickEvent;
        public event Event DrawingCompleteEvent;
        public event Event ColoringCompleteEvent;

        #endregion
        #region " Public Functions "
        /// <summary>
        /// Null until DrawFlame runs; its size is the requested, not oversampled, size, and it
        /// receives pixels only at the end of Colorize.
        /// </summary>
        public Bitmap workImage
        {
            get
            {
                return __workImage;
            }
        }

        /// <summary>
        /// Set only by CreateAffineFunctionsParameters; it is the length of all four function
        /// arrays.
        /// </summary>
        public int functionsQuantity
        {
            get
            {
                return __functionsQuantity;
            }
        }

        /// <summary>
        /// The events start as NullCallBack so they can be invoked without a null check. The
        /// threads made here are never started; they let the Cancel methods read an Unstarted state
        /// before any pass has run.
        /// </summary>
        public ChaosGame()
        {
            InitializeVariationsNames();

            DrawingCompleteEvent = NullCallBack;
            ColoringCompleteEvent = NullCallBack;
            DrawingTimerTickEvent = NullCallBack;
            ColoringTimerTickEvent = NullCallBack;
            drawThread = new Thread(_DrawFlame);
            colorizeThread = new Thread(_Colorize);
        }

        private void InitializeVariationsNames()
        {
            variationsName = new string[21];


            variationsName[0] = "Linear";
            variationsName[1] = "Sinusoidal";
            variationsName[2] = "Spherical";
            variationsName[3] = "Swirl";
            variationsName[4] = "Horseshoe";
            variationsName[5] = "Polar";
            variationsName[6] = "Handkerchief";
            variationsName[7] = "Heart";
            variationsName[8] = "Disc";
            variationsName[9] = "Spiral";
            variationsName[10] = "Hyberbolic";
            variationsName[11] = "Diamond";
            variationsName[12] = "Ex";
            variationsName[13] = "Julia";
            variationsName[14] = "Fisheye";
            variationsName[15] = "Quadrant";
            variationsName[16] = "Grapevine";
            variationsName[17] = "Gridley";
            variationsName[18] = "Big Swirl";
            variationsName[19] = "Spider Swirl";
            variationsName[20] = "Moire";
        }

        /// <summary>
        /// Allocates the four parallel arrays with one slot per function, all zero, and a fresh
        /// Coefs for each slot. Calling it again discards all earlier function settings.
        /// </summary>
        public void CreateAffineFunctionsParameters(int functionsQty)
        {
            __functionsQuantity = functionsQty;
            functionsColors = new double[__functionsQuantity];
            functionsVariation = new int[__functionsQuantity];
            functionsWeights = new double[__functionsQuantity];
            functionsCoefs = new Coefs[__functionsQuantity];
            for (var i = 0; i < __functionsQuantity; i++)
            {
                functionsCoefs[i] = new Coefs();
            }
        }

        /// <summary>
        /// Resets only the slots at indices 0 and 1, so it needs at least two functions; slots from
        /// index 2 up keep their values.
        /// </summary>
        public void InitializeAffineFunctionsParameters()
        {
            functionsColors[0] = 0f;
            functionsColors[1] = 0f;
            functionsVariation[0] = 0;
            functionsVariation[1] = 0;
            functionsWeights[0] = 0f;
            functionsWeights[1] = 0f;
            functionsCoefs[0].a = 0f;
            functionsCoefs[0].b = 0f;
            functionsCoefs[0].c = 0f;
            functionsCoefs[0].d = 0f;
            functionsCoefs[0].e = 0f;
            functionsCoefs[0].f = 0f;
            functionsCoefs[1].a = 0f;
            functionsCoefs[1].b = 0f;
            functionsCoefs[1].c = 0f;
            functionsCoefs[1].d = 0f;
            functionsCoefs[1].e = 0f;
            functionsCoefs[1].f = 0f;
        }

        #endregion

        #region " Non-Public Functions "

        /// <summary>
        /// Maps an affine output (x, y) through variation number index and writes the result to
        /// outX and outY. In _DrawFlame these are the flame point itself, so an index outside 0..20
        /// matches no case and leaves the point where it was. Where r is 0, the divisions give
        /// infinity or NaN rather than an exception, and such points fail the range test in
        /// _DrawFlame.
        /// </summary>
        private void Variations(int index, double x, double y, ref double outX, ref double outY)
        {
            double r;
            double theta;
            double temp = 0;
            double phase = 0;

            r = Math.Sqrt(x * x + y * y); 
            if (x != 0)
            {
                // Math.Atan of the ratio returns -π/2..π/2, so (-1, 1) gives -π/4, the same angle
                // as (1, -1); the left half-plane is not told apart.
                theta = Math.Atan(y / x);
            }
            else
            {
                // Any point with x equal to 0 gets π/2, whatever the sign of y.
                theta = Math.PI / 2;
            }

            switch (index)
            {
                case 0: // Linear
                    outX = x;
                    outY = y;
                    break;

                case 1: // Sinusoidal
                    outX = Math.Sin(x);
                    outY = Math.Sin(y);
                    break;

                case 2: // Spherical
                    temp = r * r;
                    outX = x / temp;
                    outY = y / temp;
                    break;

                case 3: // Swirl
                    temp = theta + r;
                    outX = r * Math.Cos(temp);
                    outY = r * Math.Sin(temp);
                    break;

                case 4: // Horseshoe
                    temp = 2 * r;
                    outX = r * Math.Cos(temp);
                    outY = r * Math.Sin(temp);
                    break;

                case 5: // Polar
                    outX = theta / Math.PI;
                    outY = r - 1;
                    break;

                case 6: // Handkerchief
                    outX = r * Math.Sin(theta + r);
                    outY = r * Math.Cos(theta - r);
                    break;

                case 7: // Heart
                    temp = theta * r;
                    outX = r * Math.Sin(temp);
                    outY = -r * Math.Cos(temp);
                    break;

                case 8: // Disc
                    temp = Math.PI * r;
                    phase = theta / Math.PI;
                    outX = phase * Math.Sin(temp);
                    outY = phase * Math.Cos(temp);
                    break;

                case 9: // Spiral
                    outX = (Math.Cos(theta) + Math.Sin(r)) / r;
                    outY = (Math.Sin(theta) - Math.Cos(r)) / r;
                    break;

                case 10: // Hyperbolic
                    outX = Math.Sin(theta) / r;
                    outY = Math.Cos(theta) * r;
                    break;

                case 11: // Diamond
                    outX = Math.Sin(theta) * Math.Cos(r);
                    outY = Math.Cos(theta) * Math.Sin(r);
                    break;

                case 12: // Ex
                    outX = r * Math.Pow((Math.Sin(theta + r)), 3);
                    outY = r * Math.Pow((Math.Cos(theta - r)), 3);
                    break;

                case 13: // Julia
                    // Draws from the same seeded __randomNumber as the start point, choosing one
                    // of the two square roots of the point by adding 0 or π to the halved angle.
                    temp = __randomNumber.Next(0, 2) == 0 ? 0 : Math.PI;
                    phase = Math.Sqrt(r);
                    theta = theta / 2 + temp;
                    outX = phase * Math.Cos(theta);
                    outY = phase * Math.Sin(theta);
                    break;

                case 14: // Fisheye
                    temp = 2 * r / (r + 1);
                    outX = x * temp;
                    outY = y * temp;
                    break;

                case 15: // Quadrant
                    outX = x * (0.995d - (Math.Sin(theta) * 0.2985d));
                    outY = x * (0.995d + (Math.Cos(theta) * 0.2985d));
                    break;

                case 16: // Grapevine
                    outX = (x + Math.Cos(Math.Abs(y - 0.5) * 8) * 0.02) * 0.95d;
                    outY = (y + Math.Sin(Math.Abs(x - 0.5) * 8) * 0.05) * 0.95d;
                    break;

                case 17: // Gridley
                    outX = x + Math.Cos(y * 18) * 0.02;
                    outY = y + Math.Sin(x * 14) * 0.03;
                    break;

                case 18: // Big Swirl
                    temp = theta * Math.PI * r;
                    outX = Math.Cos(temp) / r;
                    outY = Math.Sin(temp) / r;
                    break;

                case 19: // Spider Swirl
                    temp = theta + r;
                    outX = x + r * Math.Cos(Math.Abs(temp - 0.5) * 32) * 0.05;
                    outY = y + r * Math.Sin(Math.Abs(temp - 0.5) * 32) * 0.05;
                    break;

                case 20: // Moire
                    temp = theta + r;
                    outX = x + r * Math.Cos(Math.Abs(temp - 0.5) * 128) * 0.03;
                    outY = y + r * Math.Sin(Math.Abs(temp - 0.5) * 128) * 0.03;
                    break;
            }
        }

        /// <summary>
        /// Stores the view parameters, allocates the buffers and returns at once while a new thread
        /// does the work. The buffers use oversampled dimensions, and the iteration count is
        /// oversampled pixels times quality: 800x600 with overSampling 2 and quality 5 gives
        /// 1600x1200 buffers and 9,600,000 iterations, while workImage stays 800x600.
        /// </summary>
        public void DrawFlame(int randomSeed, double quality, int width, int height, int overSampling, double centerX, double centerY, double zoomLevel, bool doCrop, double rotationAngle)
        {
            __doCrop = doCrop;
            // Degrees to radians: 90 becomes π/2.
            __rotationAngle = rotationAngle * Math.PI / 180;
            __quality = quality;
            __randomSeed = randomSeed;
            __overSampling = overSampling;
            __centerX = centerX;
            __centerY = centerY;
            __zoomLevel = zoomLevel;
            __width = width * __overSampling;
            __height = height * __overSampling;
            __maxPixelsQuantity = (long)(__width * __height * __quality);
            __workImage = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            __alphaChannel = new double[__width, __height];
            __colorChannel = new double[__width, __height];
            // Re-created from the seed on every call, so the start point, first color and Julia
            // branch choices repeat for the same seed.
            __randomNumber = new System.Random(__randomSeed);

            // Fires at once and then every 200 ms; listeners read drawingPercent on each
            // DrawingTimerTickEvent.
            timerTicker = new Timer(DrawingTimerCallBackProc, null, 0, 200);

            drawThread = new Thread(_DrawFlame);
            drawThread.Priority = processPriority;
            drawThread.Start();
        }

        /// <summary>
        /// Stores the coloring settings and starts a new thread. pal must have at least maxColor
        /// entries: with function colors in 0..1 the palette index reaches up to maxColor-1.
        /// </summary>
        public void Colorize(ColorPalette.Palette palette, int maxColor, double gamma, double vibrancy, int brightness, int motionBlur)
        {
            pal = palette;
            __maxColor = maxColor;
            __gamma = gamma;
            __vibrancy = vibrancy;
            __brightness = brightness;
            __motionBlur = motionBlur;

            timerTicker = new Timer(ColoringTimerCallBackProc, null, 0, 200);

            colorizeThread = new Thread(_Colorize);
            colorizeThread.Priority = processPriority;
            colorizeThread.Start();
        }

        unsafe private void _DrawFlame()
        {
            // Its range is 0..count-1 and it takes the same seed; its probability list gets one
            // entry per function from functionsWeights.
            ProbabilityRandom.RandomManager rngFunctions = new ProbabilityRandom.RandomManager(0, __functionsQuantity - 1, __randomSeed);
            // Create the distribution array for the functions
            for (int i = 0; i < __functionsQuantity; i++)
                rngFunctions.probabilityList[i] = functionsWeights[i];

            // Prepared for exactly as many draws as the loop below makes, one ExactNext per
            // iteration.
            rngFunctions.GenerateExactNext(__maxPixelsQuantity);

            int functionIndex = 0;
            int pointOnImage_CoordX = 0;
            int pointOnImage_CoordY = 0;
            long pixelCount = 0;

            double imageRatio = 0;
            double xRatio = 0;
            // With cropping, the longer axis is widened so pixels stay square: 1600x1200 gives
            // xRatio 1/3, so x spans ±(4/3)/zoom while y spans ±1/zoom. Without it both spans are
            // ±1/zoom and a non-square image stretches.
            if (__doCrop)
            {
                if (__height > __width)
                {
                    // Computed in double, so 1200x1600 gives (1600-1200)/1200 = 1/3 and each
                    // pixel covers the same distance on both axes.
                    imageRatio = (double)(__height - __width) / __width;
                }
                else
                {
                    xRatio = (double)(__width - __height) / __height;
                }
            }

            double X_A = __centerX - ((1 + xRatio) / __zoomLevel);
            double X_B = __centerX + ((1 + xRatio) / __zoomLevel);
            // The view is centered on (centerX, -centerY), and cy below uses +centerY to match, so
            // a point at y = -centerY lands on the middle row.
            double Y_A = -__centerY - ((1 + imageRatio) / __zoomLevel);
            double Y_B = -__centerY + ((1 + imageRatio) / __zoomLevel);

            // Pixels per flame unit: x from -1 to 1 over 1600 pixels gives kx 800 and cx 800, so x
            // = 0.5 maps to column 1200.
            double kx = __width / (X_B - X_A);
            double ky = __height / (Y_B - Y_A);
            double cx = -__centerX * kx + __width / 2;
            double cy = __centerY * ky + __height / 2;


            double alpha = 0;
            double randomColor = __randomNumber.NextDouble();
            // The start point is uniform in a box of the view's size centered on the origin, not
            // on the view center.
            double flamePoint_CoordX = __randomNumber.NextDouble() * (X_B - X_A) - (X_B - X_A) / 2;
            double flamePoint_CoordY = __randomNumber.NextDouble() * (Y_B - Y_A) - (Y_B - Y_A) / 2;
            double outputX = 0;
            double outputY = 0;
            double outX_unrotated = 0;
            double outY_unrotated = 0;

            // Rotation is applied only to the copy that is tested and plotted; the iterated point
            // itself stays unrotated.
            double sin_t = Math.Sin(__rotationAngle);
            double cos_t = Math.Cos(__rotationAngle);

            // Flattens the coefficients to six doubles per function in a..f order, so function i
            // starts at offset 6*i; after function 0, count has advanced from 0 to 6.
            double[] co = new double[functionsCoefs.Length * 6];
            int count = 0;
            for (var i = 0; i < functionsCoefs.Length; i++)
            {
                co[count] = functionsCoefs[i].a;
                co[++count] = functionsCoefs[i].b;
                co[++count] = functionsCoefs[i].c;
                co[++count] = functionsCoefs[i].d;
                co[++count] = functionsCoefs[i].e;
                co[++count] = functionsCoefs[i].f;
                count++;
            }


            // Unmanaged copy, 8 bytes per double, read by pointer in the loop. It is freed when the
            // loop ends, also when CancelDrawing aborts the thread.
            IntPtr c = Marshal.AllocHGlobal(co.Length * 8);

            Marshal.Copy(co, 0, c, co.Length);
            drawingPercent = 0;
            // Progress step per iteration; the sum drifts from rounding, so it is set to exactly 1
            // after the loop.
            double proc = 1D / __maxPixelsQuantity;
            __maxAlpha = 0;

            double* p = (double*)c.ToPointer();
            double* starting = p;

            try
            {
                // Each iteration moves the flame point: x' = a*x + b*y + c and y' = d*x + e*y + f,
                // and then the chosen variation writes its result back into the point that the
                // next iteration starts from.
                while (pixelCount < __maxPixelsQuantity)
                {
                    pixelCount++;
                    // Take a random function
                    functionIndex = rngFunctions.ExactNext();

                    // Apply that function's a to f parameters to flame point
                    p = starting + functionIndex * 6;
                    outputX = flamePoint_CoordX * p[0] + flamePoint_CoordY * (*(p + 1)) + (*(p + 2));
                    outputY = flamePoint_CoordX * p[3] + flamePoint_CoordY * (*(p + 4)) + (*(p + 5));

                    Variations(functionsVariation[functionIndex], outputX, outputY, ref flamePoint_CoordX, ref flamePoint_CoordY);
                    // Moves the color halfway toward the function's color: 0.2 with function color
                    // 0.8 gives 0.5.
                    randomColor = (randomColor + functionsColors[functionIndex]) / 2;

                    // To create non-rectangular images, do the test based on un-rotated pixel coordinates
                    outX_unrotated = (flamePoint_CoordX * cos_t) - (flamePoint_CoordY * sin_t);
                    outY_unrotated = (flamePoint_CoordY * cos_t) + (flamePoint_CoordX * sin_t);

                    // The first 20 samples are dropped while the point settles onto the attractor.
                    // Bounds are half-open; a point a rounding error below X_B or Y_B can still round
                    // up to width or height, so that index is held on the last pixel and the pixel
                    // index stays within 0..width-1 and 0..height-1.
                    if ((outX_unrotated >= X_A && outX_unrotated < X_B && outY_unrotated >= Y_A && outY_unrotated < Y_B) && pixelCount > 20)
                    {
                        pointOnImage_CoordX = Math.Min((int)(outX_unrotated * kx + cx), __width - 1);
                        pointOnImage_CoordY = Math.Min((int)(outY_unrotated * ky + cy), __height - 1);

                        // Counts hits per pixel and sums the color at each hit, so sum divided by
                        // count is the pixel's mean color; __maxAlpha keeps the largest count for
                        // log scaling.
                        alpha = (__alphaChannel[pointOnImage_CoordX, pointOnImage_CoordY] += 1);
                        __colorChannel[pointOnImage_CoordX, pointOnImage_CoordY] += randomColor;

                        if (alpha > __maxAlpha)
                        {
                            __maxAlpha = alpha;
                        }
                    }
                    drawingPercent = drawingPercent + proc;
                }
            }
            finally
            {
                // Runs on normal exit and on an abort, so the unmanaged block is released exactly
                // once.
                Marshal.FreeHGlobal(c);
            }
            drawingPercent = 1;
            timerTicker.Dispose();
            // Raised on the worker thread after the progress value reaches 1.
            DrawingCompleteEvent();
        }
        /// <summary>
        /// Turns hit counts into pixels. uAlpha is the log of the count to base __maxAlpha, so 1
        /// hit maps to 0 and the densest pixel to 1: with __maxAlpha 1000 and 10 hits, uAlpha is
        /// 1/3. needColor is uAlpha times the mean color; with a color sum of 6 it is 1/3 * 0.6 =
        /// 0.2.
        /// </summary>
        unsafe private void _Colorize()
        {
            double uAlpha = 0;
            double needColor = 0;
            double alphaConstant = 0;
            double altGamma;
            double alphaCoef;

            // Dim colors
            byte[,] valueRed = new byte[__width, __height];
            byte[,] valueGreen = new byte[__width, __height];
            byte[,] valueBlue = new byte[__width, __height];
            // Holds the alpha value of each pixel
            byte[,] valueAlpha = new byte[__width, __height];

            int paletteIndex = 0;
            byte gradLine = 0;
            // Gamma 0 skips the 1/gamma term instead of producing infinity.
            if (__gamma == 0)
            {
                altGamma = 0;
            }
            else
            {
                // Vibrancy blends between the two exponent terms: vibrancy 0 with gamma 2.2 gives
                // 1/2.2 here; vibrancy 1 gives 0 and leaves only alphaConstant.
                altGamma = (1 - __vibrancy) * (1 / __gamma);
            }
            
            int rgbComponentColor = 0;
            // Each pixel adds 1/(width*height) to the progress, which starts from 0 on every
            // call.
            coloringPercent = 0;
            double coeff = 1D / (__width * __height);
            for (int y = 0; y < __height; y++)
            {
                for (int x = 0; x < __width; x++)
                {
                    // Log scaling of alpha channel
                    if (__alphaChannel[x, y] != 0 && __maxAlpha != 1)
                    {
                        uAlpha = Math.Log(__alphaChannel[x, y], __maxAlpha);
                        alphaCoef = uAlpha / __alphaChannel[x, y];
                    }
                    else
                    {
                        uAlpha = 0;
                        alphaCoef = 0;
                    }

                    // Adjusted alpha (i.e. ua as we had it)
                    needColor = alphaCoef * __colorChannel[x, y];

                    if (uAlpha == 0)
                    {
                        alphaConstant = 0;
                    }
                    else
                    {
                        // Rises as density falls: vibrancy 1 and uAlpha 0.5 give 1/1.1, about
                        // 0.909.
                        alphaConstant = __vibrancy / (uAlpha * 2.2);
                    }

                    // Calculate gamma exponent to be used for calulating pixel intensity levels
                    double gammaValue = altGamma + alphaConstant;

                    // Calculate the adjusted intensity
                    double functionAlpha;
                    if (gammaValue == 0)
                    {
                        functionAlpha = 0;
                    }
                    else
                    {
                         // uAlpha is in 0..1, so a larger exponent darkens sparse pixels more than
                         // dense ones.
                         functionAlpha = Math.Pow(uAlpha, gammaValue);
                    }

                    // Get an index into the color array based on the needColor (0..1) variable
                    paletteIndex = (int)(needColor * (__maxColor - 1));
                    // Added equally to all three channels before clamping: brightness 100 and
                    // needColor 0.2 add 20.
                    gradLine = (byte)(__brightness * needColor);


                    // Now get a corresponding color based on the given color quality and multiply by adjusted intensity
                    rgbComponentColor = (int)(pal[paletteIndex].R * functionAlpha) + gradLine;
                    // Set the color value - clamp to 0,255
                    if (rgbComponentColor > 255)
                        rgbComponentColor = 255;
                    if (rgbComponentColor < 0)
                        rgbComponentColor = 0;
                    
                    valueRed[x, y] = (byte)rgbComponentColor;
                    // Now get a corresponding color based on the given color quality and multiply by adjusted intensity
                    rgbComponentColor = (int)(pal[paletteIndex].G * functionAlpha) + gradLine;
                    // Set the color value - clamp to 0,255
                    if (rgbComponentColor > 255)
                        rgbComponentColor = 255;
                    if (rgbComponentColor < 0)
                        rgbComponentColor = 0;
                    
                    valueGreen[x, y] = (byte)rgbComponentColor;
                    // Now get a corresponding color based on the given color quality and multiply by adjusted intensity
                    rgbComponentColor = (int)(pal[paletteIndex].B * functionAlpha) + gradLine;
                    // Set the color value - clamp to 0,255
                    if (rgbComponentColor > 255)
                        rgbComponentColor = 255;
                    if (rgbComponentColor < 0)
                        rgbComponentColor = 0;

                    valueBlue[x, y] = (byte)rgbComponentColor;


                    // uAlpha 1/3 gives (byte)85.
                    valueAlpha[x, y] = (byte)(255D * uAlpha);


                    // Update progress
                    coloringPercent = coloringPercent + coeff;

                }
            }

            // Do Motion Blur
            for (int MBCount = 0; MBCount < __motionBlur; MBCount++)
            {
                for (int y = 1; y < __height - 1; y++)
                {
                    for (int x = 1; x < __width - 1; x++)
                    {
                        valueRed[x, y] = (byte)(valueRed[x + 1, y] + valueRed[x - 1, y] + valueRed[x, y + 1] + valueRed[x, y - 1] >> 2);
                        valueGreen[x, y] = (byte)(valueGreen[x + 1, y] + valueGreen[x - 1, y] + valueGreen[x, y + 1] + valueGreen[x, y - 1] >> 2);
                        valueBlue[x, y] = (byte)(valueBlue[x + 1, y] + valueBlue[x - 1, y] + valueBlue[x, y + 1] + valueBlue[x, y - 1] >> 2);
                    }
                }
            }
            // Built at the oversampled size so the final DrawImage scales it down to workImage.
            var colors = new Bitmap(__width, __height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics colorsGraph = Graphics.FromImage(colors);
            colorsGraph.FillRectangle(Brushes.Black, 0, 0, colors.Width, colors.Height);
            // Locked as 32bpp ARGB even though the bitmap is 24bpp, so GDI+ converts on unlock.
            // The loop writes 4 bytes per pixel in B, G, R, A order.
            var bitmapData = colors.LockBits(new Rectangle(0, 0, colors.Width, colors.Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            // Stride is the byte length of one locked row, including any padding.
            int stride = bitmapData.Stride;
            IntPtr scan0 = bitmapData.Scan0;
            byte* p = (byte*)(void*)scan0;

            // Padding at the end of each row: stride minus width times 4 bytes
            int nOffset = stride - (colors.Width * 4);

            int nWidth = colors.Width;
            for (int y = 0; y < colors.Height; y++)
            {
                for (int x = 0; x < nWidth; ++x)
                {
                    *p = valueBlue[x, y];
                    ++p;
                    *p = valueGreen[x, y];
                    ++p;
                    *p = valueRed[x, y];
                    ++p;
                    *p = valueAlpha[x, y];
                    ++p;
                }

                // Skips the row padding so p starts the next row at its first pixel.
                p += nOffset;
            }

            colors.UnlockBits(bitmapData);

            //Draw name of algorithm
            string text = WonderlandFlameFractal.AngelName.Name;


            // Font height is width/60 pixels, so a 1600-pixel-wide buffer gets about 26.7 pixels;
            // it shrinks with the image when scaled down.
            Font captionFont = new Font(FontFamily.GenericMonospace, (colors.Width / 60f), FontStyle.Italic, GraphicsUnit.Pixel);
            SizeF captionSize = colorsGraph.MeasureString(text, captionFont);
            // Placed 2 pixels from the left and from the bottom edge, measured with the same font.
            colorsGraph.DrawString(text, captionFont, Brushes.White, new PointF(2, colors.Height - captionSize.Height - 2));


            Graphics wImg = Graphics.FromImage(__workImage);
            // Integer division restores the requested size: 1600 / 2 = 800, so the oversampled
            // pixels are scaled down into workImage.
            wImg.DrawImage(colors, 0, 0, __width / __overSampling, __height / __overSampling);
            wImg.Dispose();
            captionFont.Dispose();
            colorsGraph.Dispose();
            colors.Dispose();

            coloringPercent = 1;
            timerTicker.Dispose();
            // Raised on the worker thread after the GDI+ objects are disposed and progress is set
            // to 1.
            ColoringCompleteEvent();
        }
        /// <summary>
        /// Thread.Abort stops the worker at an arbitrary point, so the buffers and progress are
        /// left as they were; the worker's finally frees the unmanaged coefficient block. The
        /// completion event is not raised.
        /// </summary>
        public void CancelDrawing()
        {
            // Before the first DrawFlame the constructor's thread is Unstarted and timerTicker can
            // still be null, so this guard keeps both untouched.
            if (drawThread.ThreadState != ThreadState.Unstarted)
            {
                timerTicker.Dispose();
                drawThread.Abort();
            }
        }
        public void CancelColoring()
        {
            // Same guard for coloring; the timer disposed is whichever one timerTicker held last.
            if (colorizeThread.ThreadState != ThreadState.Unstarted)
            {
                timerTicker.Dispose();
                colorizeThread.Abort();
            }
        }

        #region " Event handling "
        /// <summary>
        /// Timer callbacks run on thread-pool threads, so a handler slower than 200 ms can overlap
        /// the next tick.
        /// </summary>
        private void DrawingTimerCallBackProc(object state)
        {
            DrawingTimerTickEvent();
        }

        private void ColoringTimerCallBackProc(object state)
        {
            ColoringTimerTickEvent();
        }

        /// <summary>
        /// Default handler that lets the events be invoked without a null check.
        /// </summary>
        private void NullCallBack()
        {
        }
        #endregion

        #endregion
        #region " Private variables "
        private Bitmap __workImage;


        /// <summary>
        /// Drives the start point, the first color and the Julia branch choice; only DrawFlame
        /// creates it.
        /// </summary>
        private Random __randomNumber;


        //alpha
        private double __maxAlpha;

        /// <summary>
        /// Iteration count, not a pixel count: oversampled pixels times quality.
        /// </summary>
        private long __maxPixelsQuantity;


        /// <summary>
        /// Hit count per oversampled pixel, indexed [x, y].
        /// </summary>
        private double[,] __alphaChannel;

        /// <summary>
        /// Sum of the colors at each hit; divided by the same pixel's count it gives the mean
        /// color.
        /// </summary>
        private double[,] __colorChannel;

        private ColorPalette.Palette pal;
        #endregion
        #region "Public Variables"
        /// <summary>
        /// Fractions in 0..1 written by the worker without locking and read by tick listeners; each
        /// pass resets its own value to 0 when its loop starts.
        /// </summary>
        public double drawingPercent;
        public double coloringPercent;
        #endregion
        #region "Parameters"

        private int __randomSeed;
        /// <summary>
        /// __width and __height hold oversampled dimensions, not the requested image size.
        /// </summary>
        private int __width;
        private int __height;
        private double __quality;
        private int __overSampling;
        private int __motionBlur;
        private double __centerX;
        private double __centerY;
        private double __zoomLevel;
        private double __gamma;
        private double __vibrancy;
        private int __brightness;
        private int __maxColor;
        private bool __doCrop;
        /// <summary>
        /// In radians; DrawFlame converts from degrees.
        /// </summary>
        private double __rotationAngle;

        private int __functionsQuantity;
        /// <summary>
        /// Parallel arrays indexed by function number: weight for the random choice, color in 0..1
        /// for blending, variation index 0..20 for Variations, and coefficients a..f for the affine
        /// step.
        /// </summary>
        public double[] functionsWeights;
        public double[] functionsColors;
        public int[] functionsVariation;

        public Coefs[] functionsCoefs;
        #endregion
    }
}
