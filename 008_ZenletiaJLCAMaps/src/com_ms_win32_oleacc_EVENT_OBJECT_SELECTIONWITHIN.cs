/*
 * Turns one matched call form into a new expression built by functions found in the environment.
 * apply binds the arguments to the pattern variable z118155, and evaluate tests the head of that
 * variable with matchCall. A form matches only if its functor is m18176 and it has exactly two
 * arguments; bindArguments then records them in a fresh frame. That frame is adjoined to the
 * environment before translate runs, so translate can see the bound values. Apart from passing
 * Literals.z122709, this class follows the same steps as its neighbours in this document.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
	using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;
	
	public class com_ms_win32_oleacc_EVENT_OBJECT_SELECTIONWITHIN: ClosureAtom
	{
		public com_ms_win32_oleacc_EVENT_OBJECT_SELECTIONWITHIN(Environment env): base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			// evaluate reads z118155 from the environment that mmpat returns, not from the
			// closure's own env.
			bound = MUtils.mmpat(Symbols.z118155, args, env);
			return evaluate(bound, globals);
		}
		
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp tail = env.lookupVariable(Symbols.z118155).getHead();
			Flowable next = null;
			Frame cframe = PairFrame.nil;
			// The first element of a matched stream is the frame built by bindArguments. Adjoining
			// it is what lets translate find m18172; without a match, matchAny decides whether
			// Compound.nil or Globals.FALSE is returned.
			if ((next = matchCall(tail, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) next.getHead());
				return translate(env, globals);
			}
			else if ((next = matchAny(tail, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) next.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable translate(Environment env, Globals globals)
		{
			// Both calls are forced with forceAllSolutions only for their effects, and their
			// results are dropped. Only the nested m18162 call below produces the value returned,
			// with Literals.z122709 as its second list element.
			env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.m21538).apply(env.lookupVariable(Symbols.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.m18162).apply(
				env.lookupVariable(Symbols.z118163).apply(
					env.lookupVariable(Symbols.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
					null, globals).cross(Compound.consFunc, Literals.z122709.cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}
		
		public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m18176)) != null)
				return bindArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Arity must be exactly two. For a call under m18176 with arguments x and y, m18172 is
			// bound to x and z118173 to y; any other count returns the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z118173, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
