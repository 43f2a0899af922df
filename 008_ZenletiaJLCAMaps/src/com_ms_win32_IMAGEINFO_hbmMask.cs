/*
 * Matches an argument list against a pattern and, when the matched expression is a call with the
 * expected functor and exactly two arguments, rewrites it using the first argument and a fixed
 * literal. apply builds the environment, and Dispatch tries MatchCall and then MatchOtherwise. The
 * frame from the first result that is not the empty stream is adjoined to the environment before
 * its branch runs, which is how Rewrite reads the first argument back through Symbols.z15255.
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
	public class com_ms_win32_IMAGEINFO_hbmMask : ClosureAtom
	{
		public  com_ms_win32_IMAGEINFO_hbmMask(Environment env) : base(env)
		{
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// The pattern in Symbols.m5224 is matched against args, and the resulting environment
			// carries the matched expression to Dispatch.
			Environment eli = null; eli = MUtils.mmpat(Symbols.m5224, args, env);
			return Dispatch(eli, globals);
		}
		
		public  Flowable Dispatch(Environment env, Globals globals)
		{
			// Matching starts from the empty PairFrame, and the expression tested is the head of
			// Symbols.m5224's value.
			Sexp expr = env.lookupVariable(Symbols.m5224).getHead(); Flowable items = null; Frame v = PairFrame.nil;
			if((items = MatchCall(expr, v, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)items.getHead());
				return Rewrite(env, globals);
			}
			// Tried only after MatchCall fails. The frame passed in comes back unchanged, and this
			// branch answers Compound.nil.
			if((items = MatchOtherwise(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)items.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public  Flowable MatchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
		
		/// <summary>
		/// Symbols.z15229 is first applied to a one-element list of Symbols.m6146's value and fully
		/// forced for its effects, and its result is dropped. The returned value is z15231 applied
		/// to two items: m5260's result on the first call argument, then Literals.z16039.
		/// </summary>
		public  Flowable Rewrite(Environment env, Globals globals)
		{
			((EvalAtom)env.lookupVariable(Symbols.z15229)).apply((Compound)env.lookupVariable(Symbols.m6146).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			return ((EvalAtom)env.lookupVariable(Symbols.z15231)).apply((Compound)((EvalAtom)env.lookupVariable(Symbols.m5260)).apply((Compound)env.lookupVariable(Symbols.z15255).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)((Sexp)Literals.z16039).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		
		public  Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m5258)) != null)
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public  Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For the argument list (a b), Length is 2, so z15255 is bound to a and z15241 to b.
			// Lists of any other length, including the empty list, give the empty stream.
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
