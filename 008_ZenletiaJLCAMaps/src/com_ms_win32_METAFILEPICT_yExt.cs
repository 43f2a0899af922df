/*
 * Implements a callable rule: apply binds the incoming arguments through MUtils.mmpat under
 * Symbols.xxxx.m12756, and Evaluate takes the head of that binding as its target. MatchPattern
 * accepts the target only when WfeHelper.wfeFunctorCheckExpression finds functor z112777, and
 * BindArguments then records the target's two arguments in a fresh frame. On a match, the frame is
 * adjoined to the environment and ApplyRule builds the result from the first argument and the
 * constant Symbols.xxxxx.m17198.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_METAFILEPICT_yExt : ClosureAtom
	{
		public com_ms_win32_METAFILEPICT_yExt(Environment env)
            : base(env)
		{
		}
		
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
            Environment bound = null;
            bound = 
                MUtils.mmpat(Symbols.xxxx.m12756, args, env);
            return Evaluate(bound, globals);
		}

        public Flowable Evaluate(Environment env, Globals globals)
		{
            Sexp target;
            Flowable result;
            Frame cframe = null;
            target = env.lookupVariable(Symbols.xxxx.m12756).getHead();
            // Each attempt starts from PairFrame.nil, so one attempt's bindings never carry into
            // the next. KStream.theEmptyStream is the no-match signal.
            if ((result = MatchPattern(target, cframe = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return ApplyRule(env, globals);
            }
            else if ((result = MatchAny(target, cframe = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
		}

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Binds nothing and returns the frame it was given unchanged, so this branch yields
			// Compound.nil with no new bindings.
			return cframe;
		}
		
        public Flowable ApplyRule(Environment env, Globals globals)
		{
            // Runs only for its effects. z112761 is applied to a list built by cross from m17148's
            // value, forceAllSolutions is called on the result, and its value is discarded.
            env.lookupVariable(Symbols.xxxx.z112761).apply(env.lookupVariable(Symbols.xxxx.m17148).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // For a bound first argument a, z112779 is applied to a list holding a. z112763 then
            // receives a list of that result followed by the constant m17198, and its value is
            // returned.
            return env.lookupVariable(Symbols.xxxx.z112763).apply(env.lookupVariable(Symbols.xxxx.z112779).apply(env.lookupVariable(Symbols.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Symbols.xxxxx.m17198).cross(Compound.consFunc, Compound.nil)), null, globals);
		}


        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            var functorMatch = 
                WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.xxxx.z112777);
            if (functorMatch != null)
                return BindArguments(((Compound)(object)functorMatch).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
		}

        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            // Only exactly two arguments match: z112777(a, b) binds z112773 to a and m12774 to b.
            // One or three arguments give the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.xxxx.z112773, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.xxxx.m12774, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
			return KStream.theEmptyStream;
		}
	}
}
