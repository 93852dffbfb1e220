using System;

namespace LorsaZo.Entwicklung.Grafik
{
    /// <summary>
    /// ABC for Transitions
    /// </summary>
    /// <typeparam name="T">Buildin-Types as int, long, byte but not string</typeparam>
    public abstract class TransitionEffect<T>
    {
        /// <summary>
        /// Subclasses interpolate between pOrig and pDest using Percent, which runs from 0 to 1.
        /// </summary>
        protected T   pOrig;             // Start
        protected T   pDest;             // Zielwert
        protected long pCurrValue;        // zB Zeitvariable
        /// <summary>
        /// Must be greater than zero; the constructor rejects anything else, which also keeps the
        /// divisions below from dividing by zero.
        /// </summary>
        protected readonly long pDuration;         // zB Ausführungszeit
      

        /// <summary>
        /// Stays within 0 to 1 because Update clamps pCurrValue to the range 0 to pDuration.
        /// </summary>
        private   float pPercent;
        private   Boolean pFinished;
        private   Boolean pWorking;
        private   Boolean pRevert;
        private   TransitionInterpolation pInterpolation;

        public abstract T Merged { get; }

        public event EventHandler TransitionFinished;
        

        /// <summary>
        /// something changes between two values
        /// </summary>
        /// <param name="Orig"></param>
        /// <param name="Dest"></param>
        /// <param name="Duration"></param>
        public TransitionEffect(T Orig, T Dest, long Duration)
        {
            // Zero or a negative duration would break the division used to compute Percent.
            if (Duration <= 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            pOrig = Orig;
            pDest = Dest;
            pCurrValue = 0;
            pDuration = Duration;
            pPercent = 0.0f;
            pRevert = false;
            pWorking = false;
            pFinished = false;
            pInterpolation = TransitionInterpolation.Linear;
        }

        /// <summary>
        /// Set value Orig
        /// </summary>
        public T   Original
        {
            get { return pOrig; }
            set { pOrig = value; }
        }

        /// <summary>
        /// Set value destination
        /// </summary>
        public T   Destination
        {
            get { return pDest; }
            set { pDest = value; }
        }

        /// <summary>
        /// Choose between certain Interpolation Types
        /// </summary>
        public TransitionInterpolation Interpolation
        {
            get { return pInterpolation; }
            set { pInterpolation = value; }
        }

        /// <summary>
        /// Get stat of revert
        /// </summary>
        public Boolean Reverted
        {
            get { return pRevert; }
        }

        /// <summary>
        /// Get value of timer
        /// </summary>
        public long CurrentValue
        {
            get { return pCurrValue; }
        }

        /// <summary>
        /// Get time to fullfill
        /// </summary>
        public long Duration
        {
            get { return pDuration; }
        }

        /// <summary>
        /// progress in percent
        /// </summary>
        protected float Percent
        {
            get { return pPercent; }
        }

        /// <summary>
        /// Get status if something happens
        /// </summary>
        public Boolean Idle
        {
            get { return(!pWorking); }
        }

        /// <summary>
        /// Test if working
        /// </summary>
        public Boolean Working
        {
            get { return pWorking; }
        }

        /// <summary>
        /// Test if finished
        /// </summary>
        public Boolean Finished
        {
            get { return pFinished; }
        }

        /// <summary>
        /// To reset the merged data
        /// </summary>
        /// <param name="Orig"></param>
        protected abstract void ResetMerged(T Orig);

        /// <summary>
        /// To choose a special type of interpolation
        /// </summary>
        /// <param name="InPol"></param>
        protected abstract void UpdateValues(TransitionInterpolation InPol);

        /// <summary>
        /// To trigger finish
        /// </summary>
        /// <param name="e"></param>
        protected void OnFinished(EventArgs e)
        {
            if (TransitionFinished != null)
            {
                // Fired from inside Update only, at the moment the value reaches either end.
                TransitionFinished(this, e); // Ereignis auslösen
            }
        }

        /// <summary>
        /// Start the transition from value one
        /// </summary>
        public void BeginFromFront()
        {
            pCurrValue = 0;

            pPercent = 0;
            
            pWorking = true;
            
            pFinished = false;
            
            // The merged value snaps to the start value, so rendering shows the start before the
            // first Update.
            ResetMerged(pOrig);
            
            pRevert = false;
        }

        /// <summary>
        /// Start the transition from value two
        /// </summary>
        public void BeginFromBack()
        {
            // A reverted transition runs backwards from the full duration down to zero.
            pCurrValue = pDuration;

            pPercent = 1;
            
            pWorking = true;

            pFinished = false;

            ResetMerged(pDest);

            pRevert = true;
        }

        /// <summary>
        /// begin the transition from the corresponding position
        /// </summary>
        public void Begin()
        {
            // The direction comes from pRevert, which is set by Revert or by the last BeginFrom
            // call.
            if (pRevert == true)
            {
                BeginFromBack();
            }
            else
            {
                BeginFromFront();
            }
        }

        /// <summary>
        /// resets the transition
        /// </summary>
        public void Reset()
        {
            if (pRevert == true)
            {
                pCurrValue = pDuration;
            }
            else
            {
                pCurrValue = 0;
            }

            // This is integer division between longs, so the result is only ever 0 or 1. With
            // pCurrValue at zero it is 0, and at pDuration it is 1.
            pPercent = pCurrValue / pDuration;
            if (pRevert == true)
            {
                ResetMerged(pDest);
            }
            else
            {
                ResetMerged(pOrig);
            }

            // After a reset the transition is idle and Update does nothing until Begin is called.
            pWorking = false;
            pFinished = false;
        }

        /// <summary>
        /// finish the transition immediately
        /// </summary>
        public void Finish()
        {
            // Does nothing unless the transition is running.
            if (pWorking == true)
            {
                if (pRevert == true)
                {
                    pCurrValue = 0;
                }
                else
                {
                    pCurrValue = pDuration;
                }
                
                pPercent = pCurrValue / pDuration;
                
                if (pRevert == true)
                {
                    ResetMerged(pOrig);
                }
                else
                {
                    ResetMerged(pDest);
                }

                pWorking = false;
                // Finished stays false here, and TransitionFinished is not raised when a
                // transition is finished this way.
                pFinished = false;
            }
        }

        /// <summary>
        /// reverts the transition
        /// </summary>
        public void Revert()
        {
            // Only flips the direction flag. A running transition reverses at its current value
            // from the next Update onward.
            pRevert = !pRevert;
        }

        /// <summary>
        /// compute the transition's current values, based on the specified time since the last update
        /// </summary>
        /// <param name="Elapsed"></param>
        public void Update(long Elapsed)
        {
            if (pFinished || !pWorking)
            {
                return;
            }

            if (pRevert == true)
            {
                // Counts down toward zero when reverted, and up toward pDuration otherwise.
                pCurrValue = pCurrValue - Elapsed;
            
                if (pCurrValue <= 0)
                {
                    pCurrValue = 0;
                    
                    pWorking = false;
                    pFinished = true;

                    // The event fires before Percent and the merged value are updated, so a
                    // handler still sees the previous frame's values.
                    OnFinished(EventArgs.Empty);
                }
            }
            else
            {
                pCurrValue = pCurrValue + Elapsed;

                if (pCurrValue >= pDuration)
                {
                    pCurrValue = pDuration;

                    pWorking = false;
                    pFinished = true;

                    OnFinished(EventArgs.Empty);
                }
            }

            // Computed as a float. For example, a value of 250 out of a duration of 1000 gives
            // 0.25.
            pPercent = (float)pCurrValue / pDuration;

            // Still runs on the finishing frame, so the final merged value matches the end point.
            UpdateValues(pInterpolation);
        }
    }
}
