/*
 * Matches an argument list against a pattern, and for a call with the expected functor and exactly
 * two arguments it returns a function result built from the first argument and a fixed literal.
 * apply produces the environment and Dispatch reads the matched expression from it. MatchCall is
 * tried before MatchOtherwise, and the winning frame is adjoined so that Rewrite can read the
 * bound first argument by symbol.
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
	public class com_ms_win32_IMAGEINFO_rcImage_bottom : ClosureAtom
	{
		public  com_ms_win32_IMAGEINFO_rcImage_bottom(Environment env) : base(env)
		{
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Binds the pattern in Symbols.m5224 against args on top of the closure's environment.
			Environment eli = null; eli = MUtils.mmpat(Symbols.m5224, args, env);
			return Dispatch(eli, globals);
		}
		
		public  Flowable Dispatch(Environment env, Globals globals)
		{
			// The expression tested is the first element of Symbols.m5224's value, and binding
			// begins with an empty PairFrame.
			Sexp expr = env.lookupVariable(Symbols.m5224).getHead(); Flowable items = null; Frame v = PairFrame.nil;
			if((items = MatchCall(expr, v, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)items.getHead());
				return Rewrite(env, globals);
			}
			// Runs only when MatchCall returned the empty stream. MatchOtherwise hands back its
			// input frame, and this path yields Compound.nil.
			if((items = MatchOtherwise(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)items.getHead());
				return Compound.nil;
			}
			// Globals.FALSE results only when both matchers returned the empty stream.
			return Globals.FALSE;
		}
		
		public  Flowable MatchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
		
		/// <summary>
		/// The opening call applies Symbols.z15229 to a list holding only Symbols.m6146's value and
		/// drains every solution through forceAllSolutions, ignoring the result. The returned
		/// expression then applies z15231 to m5260's result on z15255's value, followed by
		/// Literals.z16185.
		/// </summary>
		public  Flowable Rewrite(Environment env, Globals globals)
		{
			((EvalAtom)env.lookupVariable(Symbols.z15229)).apply((Compound)env.lookupVariable(Symbols.m6146).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			return ((EvalAtom)env.lookupVariable(Symbols.z15231)).apply((Compound)((EvalAtom)env.lookupVariable(Symbols.m5260)).apply((Compound)env.lookupVariable(Symbols.z15255).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)((Sexp)Literals.z16185).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		
		public  Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only the argument list after the matched functor reaches BindArguments.
			if((exp = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m5258)) != null)
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public  Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For (p q), z15255 gets p and z15241 gets q, and
			// other lengths give the empty stream.
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(Symbols.z15255, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z15241, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
	}
	
}
