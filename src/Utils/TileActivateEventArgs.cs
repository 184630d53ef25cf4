/*
 * Presents a launch from a tile as protocol activation arguments. The URI is either passed in
 * directly or parsed from the launch arguments string, Kind is always Launch, and the previous
 * execution state is carried over.
 */
using System;
using Windows.ApplicationModel.Activation;

namespace Map.Utils
{
    /// <summary>
    /// This class tracks activation when using invocation from tile/Secondary tiles.
    /// </summary>
    class TileActivateEventArgs : IProtocolActivatedEventArgs
    {
        private ApplicationExecutionState previousExecutionState;
        /// <summary>
        /// This constructor leaves SplashScreen null.
        /// </summary>
        public TileActivateEventArgs(Uri uri, ApplicationExecutionState previousState)
        {
            this.Uri = uri;
            this.previousExecutionState = previousState;
        }

        public TileActivateEventArgs(LaunchActivatedEventArgs args)
        {
            // If the arguments string is not a valid URI, the constructor throws before
            // SplashScreen and the previous state are assigned, so both keep their defaults and
            // Uri is null.
            try
            {
                this.Uri = new Uri(args.Arguments);
                this.SplashScreen = args.SplashScreen;
                this.previousExecutionState = args.PreviousExecutionState;
            }
            catch
            {
                // very poor form, but don't want try/catch in MapPage's OnNavigateTo
                this.Uri = null; 
            }
        }

        public Uri Uri { get; private set; }

        public SplashScreen SplashScreen { get; private set; }

        public ActivationKind Kind
        {
            get { return ActivationKind.Launch; }
        }

        public ApplicationExecutionState PreviousExecutionState
        {
            get { return this.previousExecutionState; }
        }
    }
}
