/*
 * Holds one image URI, set once by the constructor and exposed through a read-only property.
 */
using System;

namespace WriteSys
{
    class Picture
    {
        private readonly string uri;

        public Picture(string uri)
        {
            this.uri = uri;
        }

        public string Uri
        {
            get
            {
                return uri;
            }
        }
    }
}
