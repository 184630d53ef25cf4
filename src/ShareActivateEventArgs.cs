/*
 * Wraps a Uri as protocol activation arguments, so code that takes IProtocolActivatedEventArgs can
 * be given a shared link. Only Kind and Uri return values; the two other members throw
 * NotSupportedException.
 */
using System;
using Windows.ApplicationModel.Activation;

namespace Map
{
    public class ShareActivateEventArgs: IProtocolActivatedEventArgs
    {
        private Uri uri;

        public ShareActivateEventArgs(Uri uri)
        {
            this.uri = uri;
        }
        public ActivationKind Kind
        {
            get { return ActivationKind.Protocol; }
        }

        public ApplicationExecutionState PreviousExecutionState
        {
            get { throw new NotSupportedException(); }
        }

        public Windows.ApplicationModel.Activation.SplashScreen SplashScreen
        {
            get { throw new NotSupportedException(); }
        }

        public Uri Uri
        {
            get { return uri; }
        }

    }
}
