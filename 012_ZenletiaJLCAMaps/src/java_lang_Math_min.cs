/*
 * Matches a call's arguments against one fixed pattern, then passes the resulting environment and
 * the globals to a helper whose result becomes the call's result.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    public partial class java_lang_Math_min : ClosureAtom
    {
        public java_lang_Math_min (Environment env)
            : base (env)
        {}

        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment xEnv = null;
            // The match takes the environment stored by the constructor as its context.
            xEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.renvaVo.xxxx.m28982,args,env);
            return z133333 (xEnv, globals);
        }
    }
}
