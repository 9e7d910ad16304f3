/*
 * Wraps a VimApi25.ArrayUpdateSpec, passing operation and removeKey through unchanged. The default
 * constructor also runs before every subclass constructor, so a subclass's vim starts as this
 * plain spec before being replaced.
 */
using VimApi25;


namespace EVLATRO.Vim
{
public class ArrayUpdateSpec: DynamicData {

    public ArrayUpdateSpec(){
        vim = new VimApi25.ArrayUpdateSpec();
    }

    public ArrayUpdateSpec(VimApi25.ArrayUpdateSpec input)
    {
          vim = input;
    }

    public ArrayUpdateOperation operation {
       get { return (ArrayUpdateOperation)((VimApi25.ArrayUpdateSpec)this.vim).operation; }
       set { ((VimApi25.ArrayUpdateSpec)this.vim).operation = (VimApi25.ArrayUpdateOperation)value; }
    }

    public object removeKey {
       get { return ((VimApi25.ArrayUpdateSpec)this.vim).removeKey; }
       set { ((VimApi25.ArrayUpdateSpec)this.vim).removeKey = value; }
    }

}

}
