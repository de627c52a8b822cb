/*
 * Keeps a name-to-directory map of temp folders under a root path. Init sets the root, and the
 * root must be set before CreateTempDir runs, because each path is fixed when it is registered.
 * GetTempDir returns the registered entry and recreates the folder on disk if it is gone.
 */
using System.IO;
using System.Collections.Generic;
using UTL2Lib;

namespace Infra
{
    public class TempFileManager
    {
        public static readonly TempFileManager Instance = new TempFileManager();
        private Dictionary<string, TempFileDirectory> m_dirs;
        private string m_rootPath;
        private UTL2_IContext m_Utl2Context;

        private TempFileManager() 
        {
            m_dirs = new Dictionary<string, TempFileDirectory>();
        }

        public void Init(string root_path)
        {
            m_rootPath = root_path;
            m_Utl2Context = new UTL2_ContextClass();
        }

        public void CreateTempDir(string directory_name)
        {
            // A duplicate name replaces the earlier entry. A root that was never set is treated as
            // empty, which gives a path of just the separator and the name.
            m_dirs[directory_name] = new TempFileDirectory(m_rootPath + Path.DirectorySeparatorChar + directory_name);
        }

        public TempFileDirectory GetTempDir(string directory_name)
        {
            TempFileDirectory dir = null;
            if (m_dirs.ContainsKey(directory_name))
            {
                dir = m_dirs[directory_name];
                //If the files are deleted  externally then the dir creation is needed
                if (!Directory.Exists(dir.Path))
                {
                    Directory.CreateDirectory(dir.Path);
                }
                return dir;
            }
            else
            {
                // Names that were never registered give null, not an exception.
                return null;
            }
        }
    }
}
