/*
 * Matches an incoming argument list against a pattern and, when the matched expression is a call
 * with the expected functor and exactly one argument, returns the result of a fixed chain of
 * functions looked up in the environment. apply binds the pattern variables into an environment,
 * and Dispatch reads the matched expression from it. Dispatch then tries MatchCall and after it
 * MatchOtherwise, and adjoins the frame of the first result that is not the empty stream before
 * running that branch.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_IMAGEINFO_IMAGEINFO : ClosureAtom
	{
		public  com_ms_win32_IMAGEINFO_IMAGEINFO(Environment env) : base(env)
		{
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// mmpat matches args against the pattern held in Symbols.m5224 and extends the
			// closure's environment, so Dispatch and Rewrite can read those bindings by symbol.
			Environment eli = null; eli = MUtils.mmpat(Symbols.m5224, args, env);
			return Dispatch(eli, globals);
		}
		
		public  Flowable Dispatch(Environment env, Globals globals)
		{
			// The search for bindings starts from the empty PairFrame. getHead takes the first
			// element of the value bound to Symbols.m5224, which is the expression tested below.
			Sexp expr = env.lookupVariable(Symbols.m5224).getHead(); Flowable items = null; Frame v = PairFrame.nil;
			if((items = MatchCall(expr, v, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame is what makes Symbols.z15241 visible to Rewrite.
				env = env.adjoin((Frame)items.getHead());
				return Rewrite(env, globals);
			}
			// Reached only when MatchCall yields the empty stream. MatchOtherwise returns the
			// frame it is given unchanged, and this branch returns Compound.nil.
			if((items = MatchOtherwise(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)items.getHead());
				return Compound.nil;
			}
			// Returned only when neither matcher produced a result that differs from the empty
			// stream.
			return Globals.FALSE;
		}
		
		public  Flowable MatchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
		
		/// <summary>
		/// Before the result is built, Symbols.z15229 is applied to a one-element list holding
		/// Symbols.m6146's value, and forceAllSolutions drains all of its solutions. The value of
		/// that call is discarded.
		/// </summary>
		public  Flowable Rewrite(Environment env, Globals globals)
		{
			((EvalAtom)env.lookupVariable(Symbols.z15229)).apply((Compound)env.lookupVariable(Symbols.m6146).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Evaluated innermost first: z15233 with no arguments, then m5232 on that result
			// alone, then z15231 on that result followed by Literals.z16147, then z15247 on that
			// result followed by m5248's no-argument result, and finally m5246 on that value
			// alone. Each cross(consFunc, tail) puts a value in front of tail.
			return ((EvalAtom)env.lookupVariable(Symbols.m5246)).apply((Compound)((EvalAtom)env.lookupVariable(Symbols.z15247)).apply((Compound)((EvalAtom)env.lookupVariable(Symbols.z15231)).apply((Compound)((EvalAtom)env.lookupVariable(Symbols.m5232)).apply((Compound)((EvalAtom)env.lookupVariable(Symbols.z15233)).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)((Sexp)Literals.z16147).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)((EvalAtom)env.lookupVariable(Symbols.m5248)).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
		}
		
		public  Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// On a functor match, only the cdr (the arguments after the functor) is passed on.
			if((exp = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m5244)) != null)
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public  Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument. For the list (x) it binds Symbols.z15241 to x, while
			// both () and (x y) give the empty stream.
			if((!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.z15241, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
	}
	
}
