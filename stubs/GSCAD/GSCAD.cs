// Stand-in for the GstarCAD .NET API, a CAD host that can't run here and is not rebuilt. It holds
// only the members the plug-in calls, under the host's own namespaces: the active document, its
// editor's entity pick, the transaction that opens the picked polyline, the command attribute and
// the modal dialog call.
using System;
using System.Collections.Generic;
using Gssoft.Gscad.DatabaseServices;
using Gssoft.Gscad.EditorInput;

namespace Gssoft.Gscad.Runtime
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) { GlobalName = globalName; }
        public string GlobalName { get; }
    }
}

namespace Gssoft.Gscad.Geometry
{
    public struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
    }
}

namespace Gssoft.Gscad.DatabaseServices
{
    public enum OpenMode { ForRead, ForWrite }

    public struct ObjectId
    {
        internal DBObject OBJECT;
    }

    public class DBObject
    {
        public ObjectId ObjectId => new ObjectId { OBJECT = this };
    }

    public class Entity : DBObject { }

    public class Polyline : Entity
    {
        internal readonly List<Gssoft.Gscad.Geometry.Point2d> VERTICES = new List<Gssoft.Gscad.Geometry.Point2d>();
        public int NumberOfVertices => VERTICES.Count;
        public Gssoft.Gscad.Geometry.Point2d GetPoint2dAt(int index) => VERTICES[index];
    }

    public class Database
    {
        internal readonly List<DBObject> OBJECTS = new List<DBObject>();
        public TransactionManager TransactionManager { get; } = new TransactionManager();
    }

    public class TransactionManager
    {
        public Transaction StartTransaction() => new Transaction();
    }

    public class Transaction : IDisposable
    {
        public DBObject GetObject(ObjectId id, OpenMode mode) => id.OBJECT;
        public void Commit() { }
        public void Dispose() { }
    }
}

namespace Gssoft.Gscad.EditorInput
{
    public enum PromptStatus { OK, Cancel }

    public class PromptEntityResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId id) { Status = status; ObjectId = id; }
        public PromptStatus Status { get; }
        public ObjectId ObjectId { get; }
    }

    public class Editor
    {
        private readonly Database DB;
        internal Editor(Database db) { DB = db; }

        // The user's pick is the drawing's polyline; a drawing with nothing to pick is cancelled.
        public PromptEntityResult GetEntity(string message)
        {
            Console.WriteLine(message.Trim());
            foreach (DBObject O in DB.OBJECTS)
                if (O is Polyline P && P.NumberOfVertices > 0)
                    return new PromptEntityResult(PromptStatus.OK, O.ObjectId);
            return new PromptEntityResult(PromptStatus.Cancel, default(ObjectId));
        }
    }
}

namespace Gssoft.Gscad.ApplicationServices
{
    public class Document
    {
        internal Document(Database db) { Database = db; Editor = new Editor(db); }
        public Database Database { get; }
        public Editor Editor { get; }
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; set; }
    }

    public static class Application
    {
        public static void ShowModalDialog(System.Windows.Forms.Form formToShow) => formToShow.ShowDialog();
    }
}

namespace Gssoft.Gscad.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }
}
