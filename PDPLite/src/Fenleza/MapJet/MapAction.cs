/*
 * Base for undoable edits: subclasses call SaveState to record the tool and its view state, and
 * their Undo reverts the change, then RestoreState reapplies that view state.
 */
namespace Fenleza.MapJet
{
    public abstract class MapAction
    {
        protected MapViewState MVS;
        protected MapTool Tool;

        public abstract string Description { get; }

        public abstract bool Undo(MapEditor AnEditor);

        protected void SaveState(MapTool ATool)
        {
            this.Tool = ATool;
            this.MVS = ATool.ViewState;
        }

        protected void RestoreState(MapEditor AnEditor)
        {
            if (AnEditor.ViewState != this.MVS)
            {
                AnEditor.ViewState = this.MVS;
            }
        }
    }
}
