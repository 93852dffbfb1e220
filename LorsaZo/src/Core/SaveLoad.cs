/*
 * Saves and loads project files in the "LorsaZo" storage container of an XNA storage device and
 * lists the saved names. Each public entry point shows the device selector for player one, spins
 * until it completes, then hands the device to a Do* helper that opens the container, does the
 * file work and disposes it. The static Working flag keeps a second operation from starting while
 * one runs, and the lazily created BinaryFormatter is used by saving. Saving writes only the voxel
 * record; loading passes the file stream to the PolyvoxManager, which deserialises it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using LorsaZo.Entwicklung.PolyVox;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework;
using PolyVoxCore;
using Microsoft.Xna.Framework.Graphics;

namespace LorsaZo.Entwicklung.Core
{
    public class SaveLoad
    {        
        /// <summary>
        /// Set true for the duration of each Do* call; while it is true, the entry points skip
        /// their work.
        /// </summary>
        public static bool Working = false;                
                                
        static BinaryFormatter pBFormatter = null;
        
        // Methode zum öffnen und schließen der PlayerIndex
        static IAsyncResult result;
        
        public static void SaveGameFile(string filename, Projekt p, PolyVoxRecord r)
        {
            if (pBFormatter == null)
            {
                pBFormatter = new BinaryFormatter();
            }

            result = StorageDevice.BeginShowSelector(PlayerIndex.One, null, null);
            // Busy-waits on the calling thread until the player has chosen a device or cancelled.
            while (!result.IsCompleted) { }
            StorageDevice device = StorageDevice.EndShowSelector(result);
            
            // ohne Gerät (Auswahl abgebrochen) wird nicht gespeichert
            if (device != null && !Working)
            {
                Working = true;
                // The Projekt p is passed through, but DoSaveGame writes only the record r to the
                // file.
                DoSaveGame(device, filename, p, r);
                Working = false;
            }
        }

        public static void LoadGameFile(String filename)
        {
            if (pBFormatter == null)
            {
                pBFormatter = new BinaryFormatter();
            }

            result = StorageDevice.BeginShowSelector(PlayerIndex.One, null, null);
            while (!result.IsCompleted) { }
            StorageDevice device = StorageDevice.EndShowSelector(result);
            
            // ohne Gerät (Auswahl abgebrochen) wird nicht geladen
            if (device != null && !Working)
            {
                Working = true;
                DoLoadGame(device, filename);
                Working = false;
            }
        }

        public static string[] Projects
        {
            // Every read of this property opens the selector again and re-reads the container.
            get { return enumerate(); }
        }

        // Methode um die Dateien im Speicher zu enumerisieren
        private static string[] enumerate()
        {
            result = StorageDevice.BeginShowSelector(PlayerIndex.One, null, null);
            
            // Warten bis der Player Index gesetzt wird                
            while (!result.IsCompleted) { }

            StorageDevice device = StorageDevice.EndShowSelector(result);
            string[] retStr = null;
            // When an operation is already running, the property returns null rather than an empty
            // array.
            if (!Working)
            {
                Working = true;
                retStr = DoEnumerate(device);
                Working = false;
            }
            return retStr;
        }   
   
        
        
        // Methode zum eigentlichen Speichern
        static void DoSaveGame(StorageDevice device, String name, Projekt p, PolyVoxRecord r)
        {                                                
            // Speicherort wird geöffnet
            IAsyncResult result = device.BeginOpenContainer("LorsaZo", null, null);
            // Blocks until the container is open; the wait handle is closed only after
            // EndOpenContainer has returned the container.
            result.AsyncWaitHandle.WaitOne();
            
            StorageContainer container = device.EndOpenContainer(result);
            result.AsyncWaitHandle.Close();

            // The ".sav" extension is added here and stripped again by DoEnumerate, so callers
            // work with bare names.
            string filename = name + ".sav";

            // ggf. wird alter Speicherstand überschrieben
            if (container.FileExists(filename))
                container.DeleteFile(filename);

            // The old file is deleted first, so OpenOrCreate always starts from an empty file and
            // a shorter record leaves no trailing bytes from the previous save.
            Stream stream = container.OpenFile(filename, FileMode.OpenOrCreate);
            
            // Daten werden serialisert            
            pBFormatter.Serialize(stream, r);

            // schließen und aufräumen
            stream.Close();
            container.Dispose();
        }

        // Methode zum eigentlichen Zurückladen
        static void DoLoadGame(StorageDevice device, String name)
        {                                            
            // Speicherort wird geöffnet
            IAsyncResult result = device.BeginOpenContainer("LorsaZo", null, null);
            result.AsyncWaitHandle.WaitOne();
            
            StorageContainer container = device.EndOpenContainer(result);
            result.AsyncWaitHandle.Close();

            string filename = name + ".sav";

            // falls es die gesuchte Datei nicht gibt
            if (!container.FileExists(filename))
            {
                // zurück zum Hauptaufruf
                container.Dispose();
                // A missing file ends the load silently, leaving the current record and volume as
                // they were.
                return;
            }

            Stream stream = container.OpenFile(filename, FileMode.Open);

            try
            {
                // LoadVolume closes the stream itself; the finally block here still closes it and
                // always disposes the container, even when deserialisation throws.
                Application.PolyvoxManager.LoadVolume(stream);
            }
            finally
            {
                stream.Close();
                container.Dispose();
            }
        }
       
        // Methode zum enumerisieren des Speichers
        private static string[] DoEnumerate(StorageDevice device)
        {            
            IAsyncResult result = device.BeginOpenContainer("LorsaZo", null, null);
            result.AsyncWaitHandle.WaitOne();
           
            StorageContainer container = device.EndOpenContainer(result);
            result.AsyncWaitHandle.Close();

            string[] fileNames = container.GetFileNames();
            container.Dispose();
            for (int i = 0; i < fileNames.Length; i++)
            {
                // Drops the last four characters, the ".sav" extension, so "P03.sav" becomes
                // "P03"; any other file in the container also loses its last four characters.
                fileNames[i] = fileNames[i].Remove(fileNames[i].Length - 4);
            }
            return fileNames;
        }
    
        // (wird in diesem Projekt nicht benutzt)
        // Methode um eine Sicherung zu löschen
        static void DoDelete(StorageDevice device)
        {            
            // Deletes the fixed file "demobinary.sav" from the "StorageDemo" container, not from
            // "LorsaZo".
            IAsyncResult result = device.BeginOpenContainer("StorageDemo", null, null);
            result.AsyncWaitHandle.WaitOne();           
            StorageContainer container = device.EndOpenContainer(result);
            result.AsyncWaitHandle.Close();

            string filename = "demobinary.sav";

            if (container.FileExists(filename))
                container.DeleteFile(filename);
            
            container.Dispose();
        } 
    }
}
