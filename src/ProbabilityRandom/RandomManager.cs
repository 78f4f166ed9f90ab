/*
 * Draws integers in a closed range according to caller-supplied probabilities. The caller fills
 * probabilityList, one entry per value from the lower to the upper bound. GenerateNext then turns
 * those probabilities into a fixed lookup table, and Next samples that table uniformly.
 * GenerateExactNext and ExactNext add a run length. ExactNext re-draws any value that has already
 * been returned more often than its share of that run.
 */
using System;

namespace ProbabilityRandom
{
    class RandomManager
    {
        public double[] probabilityList;
        private long maxIterationsCount;
        private long counter;
        private long maxCount;
        
        
        private int[] probabilityDistributedList;
        private long[] resultsCount;

        private Random randomNumber;

        /// <summary>
        /// Table size: each value gets about probability × 10000 slots, so probabilities finer than
        /// 1/10000 are rounded to whole slots.
        /// </summary>
        private int distributeListLength = 10000;

        int boundLength;
        int boundDown;
        int boundUp;
    
        private RandomManager() { }
        /// <summary>
        /// Both bounds are inclusive: bounds 1..3 give boundLength 3, and probabilityList[0]
        /// belongs to value 1.
        /// </summary>
        public RandomManager(int _boundDown, int _boundUp, int _seed){
            boundDown = _boundDown;
            boundUp = _boundUp;

            boundLength = _boundUp - _boundDown + 1;
            probabilityList = new double[boundLength];
            resultsCount = new long[boundLength];

            randomNumber = new System.Random(_seed);
        }

        /// <summary>
        /// Fills the table in runs by cumulative share. With 0.2, 0.5 and 0.3 for values 1..3,
        /// slots 0–1999 hold 1, slots 2000–6999 hold 2 and slots 7000–9999 hold 3. If the
        /// probabilities sum to less than 1, the trailing slots keep the array default of 0.
        /// </summary>
        public void GenerateNext()
        {
            probabilityDistributedList = new int[distributeListLength];

            double counter = 0;
            int probCounter = 0;

            for (int i = 0; i < boundLength; i++)
            {
                counter += probabilityList[i] * distributeListLength;
                while (probCounter < counter && probCounter < distributeListLength)
                {
                    probabilityDistributedList[probCounter] = i + boundDown;
                    probCounter++;
                }
            }
        }

        /// <summary>
        /// Requires an earlier GenerateNext; picks a uniform slot, so each value's chance matches
        /// its share of the table.
        /// </summary>
        public int Next()
        {
            return probabilityDistributedList[randomNumber.Next(distributeListLength)];
        }

        public void GenerateExactNext(long _maxIterationsCount)
        {
            counter = 0;
            maxCount = maxIterationsCount = _maxIterationsCount;

            long temp = 0;

            for (long i = 0; i < boundLength; i++)
            {
                temp += (long)(probabilityList[i] * maxIterationsCount);
            }

            GenerateNext();
        }

        /// <summary>
        /// Every draw, including a rejected one, counts toward counter and resultsCount. With
        /// maxCount 100 and probability 0.2, the 21st draw of that value exceeds its quota of 20
        /// and is drawn again. Once counter reaches maxCount, the draw is returned regardless of
        /// its quota.
        /// </summary>
        public int ExactNext()
        {
            int temp = 0;
            do{
                counter += 1;
                temp = Next() - boundDown;
                resultsCount[temp] += 1;
            } while (resultsCount[temp] > probabilityList[temp]*maxCount && counter < maxCount);
            return temp + boundDown;
        }
    }
}
