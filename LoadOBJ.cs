/*
 * Reads a Wavefront OBJ text file into the four public lists that DrawOBJ walks. Each line is
 * split on spaces and tabs and chosen by its first word: v, vt and vn add a vector and f adds a
 * face, while any other keyword or comment line is skipped. Each call first empties all four
 * lists, so they hold only the last file read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace FourAxleTest
{
    /// <summary>
    /// 读取Wavefront OBJ模型
    /// </summary>
    public class LoadOBJ
    {
        public List<Vector3> vertices = new List<Vector3>();
        public List<Vector3> texcoords = new List<Vector3>();
        public List<Vector3> normals = new List<Vector3>();
        /// <summary>
        /// Each face holds its corners as (vertex, texture, normal) index triples, 0-based; -1 where the
        /// corner gives no texture or normal index.
        /// </summary>
        public List<int[]> faces = new List<int[]>();

        public void loadFile(string path)
        {
            vertices.Clear();
            texcoords.Clear();
            normals.Clear();
            faces.Clear();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] s = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (s.Length == 0)
                    continue;
                switch (s[0])
                {
                    case "v": vertices.Add(new Vector3(num(s, 1), num(s, 2), num(s, 3))); break;
                    case "vt": texcoords.Add(new Vector3(num(s, 1), num(s, 2), 0)); break;
                    case "vn": normals.Add(new Vector3(num(s, 1), num(s, 2), num(s, 3))); break;
                    case "f":
                        int[] face = new int[(s.Length - 1) * 3];
                        for (int i = 1; i < s.Length; i++)
                        {
                            string[] idx = s[i].Split('/');
                            for (int k = 0; k < 3; k++)
                                face[(i - 1) * 3 + k] = k < idx.Length && idx[k] != "" ? int.Parse(idx[k]) - 1 : -1;
                        }
                        faces.Add(face);
                        break;
                }
            }
        }

        /// <summary>
        /// A missing field reads as 0, so "vt 0.5" gives (0.5, 0, 0). The invariant culture keeps
        /// '.' as the decimal point whatever the machine's locale.
        /// </summary>
        private static float num(string[] s, int i)
        {
            return i < s.Length ? float.Parse(s[i], CultureInfo.InvariantCulture) : 0f;
        }
    }
}
