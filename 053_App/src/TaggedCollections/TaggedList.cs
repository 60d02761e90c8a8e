/*
 * Keeps items alongside a parallel list of integer tags, where the tag at an index belongs to the
 * item at that index when items arrive through Add(tag, item).
 */
namespace TaggedCollections {
    class TaggedList<T>: System.Collections.Generic.List<T> {
        public  System.Collections.Generic.List<int> Tags;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetTag(int index) {
            // The check is against the tag count, so with three tags an index of 3 or -1 returns
            // -1.
            if(Tags.Count>index && index>=0){
                return Tags[index];
            }
            return -1;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Add(int tag,T item) {
            base.Add (item);
            Tags.Add (tag);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearAll(){
            // Clearing both lists together keeps their indices paired for later adds.
            this.Clear ();
            Tags.Clear ();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TaggedList ()
        {
            Tags = new System.Collections.Generic.List<int>();
        }
    }
}
