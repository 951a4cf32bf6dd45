/*
 * Round-trips the tag tree through the XML schema file, whose path SchemaPath rebuilds from
 * application data on every call. The constructor and Dispose bracket each test around its own
 * temporary folder.
 */
using System;
using System.IO;
using Xunit;

namespace OutlookAddIn.Tests
{
    /// <summary>
    /// Each test gets an empty application-data folder (XDG_CONFIG_HOME under Mono).
    /// </summary>
    public class TagSchemaTests : IDisposable
    {
        private string _Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public TagSchemaTests()
        {
            // Set before any TagHelper call; SchemaPath reads the folder anew each time.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _Folder);
        }

        public void Dispose()
        {
            // Only RebuildNodeSchema creates the folder, so a test that saves nothing leaves none
            // behind.
            if (Directory.Exists(_Folder))
                Directory.Delete(_Folder, true);
        }

        [Fact]
        public void GetNodeSchema_NothingSavedGivesTheBareRoot()
        {
            TagNode root = TagHelper.GetNodeSchema();

            Assert.Equal("TagRoot", root.FullName);
            Assert.Empty(root.ChildrenTagNode);
        }

        [Fact]
        public void RebuildNodeSchema_SavesTheNestedTreeThatGetNodeSchemaReads()
        {
            TagNode saved = new TagNode("TagRoot", null);
            saved.CreateChild("Work").CreateChild("Project");
            saved.CreateChild("Home");

            TagHelper.RebuildNodeSchema(saved);
            TagNode root = TagHelper.GetNodeSchema();

            // ReadNode walks child elements in document order, so Work stays ahead of Home.
            Assert.Equal(new[] { "Work", "Home" }, root.ChildrenTagNode.ConvertAll(x => x.Name));
            TagNode project = root.GetChild("Work").GetChild("Project");
            Assert.Equal("TagRoot/Work/Project", project.FullName);
            // ReadNode adds each child through CreateChild on the parent read back, which sets the
            // parent link.
            Assert.Same(root.GetChild("Work"), project.ParentTagNode);
            Assert.Empty(project.ChildrenTagNode);
        }
    }
}
