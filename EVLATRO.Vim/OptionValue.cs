/*
 * Wraps a VimApi25.OptionValue key/value pair. Value is typed object, so whatever is assigned is
 * stored as is, and a reader must cast it to the type it expects.
 */
using VimApi25;


namespace EVLATRO.Vim
{
public class OptionValue: DynamicData {

    public OptionValue(){
        vim = new VimApi25.OptionValue();
    }

    public OptionValue(VimApi25.OptionValue input)
    {
          vim = input;
    }

    public string Key {
       get { return ((VimApi25.OptionValue)this.vim).key; }
       set { ((VimApi25.OptionValue)this.vim).key = value; }
    }

    public object Value {
       get { return ((VimApi25.OptionValue)this.vim).value; }
       set { ((VimApi25.OptionValue)this.vim).value = value; }
    }

}

}
