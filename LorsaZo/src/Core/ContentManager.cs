/*
 * Wraps one XNA content manager in a static class so any code can load assets through loadContent
 * once init has stored the manager; a load attempted before init surfaces the resulting
 * NullReferenceException as an ObvorioException.
 */
using System;

using Microsoft.Xna;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace LorsaZo.Entwicklung.Core
{
    // Einfaches Interface, um die vorhanden "XNA-Content"-Methode trotzdem global im Projekt verwenden zu können
    public static class ContentManager
    {
        // Genereller XNA-Content-Manager
        private static Microsoft.Xna.Framework.Content.ContentManager pContent;
        

        public static void init(Microsoft.Xna.Framework.Content.ContentManager _manager)
        {
            pContent = _manager;
        }

        public static T loadContent<T>(string path)
        {
            try
            {
                return pContent.Load<T>(path);
            }
            catch (NullReferenceException ex)
            {
                // Any NullReferenceException raised inside Load is reported this way as well, not
                // only the one from a missing manager.
                throw new ObvorioException("Content Manager noch nicht initialisiert", ex);
            }
        }
    }
}
