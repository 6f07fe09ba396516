namespace Brarovik.AssetBundles
{
    /// <summary>
    /// StartLoading begins a load, Update returns true once it has finished, and AbortLoading
    /// cancels it.
    /// </summary>
    public abstract class LoadingMethod
    {
        internal RequestInfo info;

        protected LoadingMethod()
        {
        }

        /// <summary>
        /// Must be called before StartLoading, which reads info.
        /// </summary>
        internal void SetRequestInfo(RequestInfo info)
        {
            this.info = info;
        }

        public abstract void StartLoading();

        public abstract bool Update();

        /// <summary>
        /// Do not use yield return return null, return WaitForSeconds(float)
        /// </summary>
        public abstract System.Collections.IEnumerator AbortLoading();
    }

}
