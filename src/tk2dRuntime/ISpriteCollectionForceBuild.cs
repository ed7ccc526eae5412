/*
 * Lets a component report whether it uses a sprite collection and rebuild itself on request.
 */
using UnityEngine;


namespace tk2dRuntime
{
    public interface ISpriteCollectionForceBuild 
    {
        bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
        void ForceBuild();
    }
}
