/*
 * Looks for a term with functor m30 and exactly two arguments and, on a match, rewrites it by
 * invoking closures bound in the environment. apply puts the arguments under m8, evaluate takes
 * the head of that value and passes it to matchPattern, and bindArguments stores the two arguments
 * in a frame as m26 and z127. evaluate adjoins that frame before calling transform, which reads
 * m26 back. The last step pairs the converted first argument with the constant z183.
 */
namespace Zenletia.JLCA.Maps
{
	
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using Kablok.Runtime.evaluator;
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.matcher;
	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;
	public class com_ms_win32_OPENFILENAME_I_lpstrCustomFilter : ClosureAtom
	{
		
		public com_ms_win32_OPENFILENAME_I_lpstrCustomFilter(Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment matched = null;
			matched = MUtils.mmpat(Symbols.xxxx.m8, args, this.env);
			return evaluate(matched, globals);
		}
		
		public Flowable evaluate(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp head = env.lookupVariable(Symbols.xxxx.m8).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// theEmptyStream marks failure; on success the head of the frame returned by
			// bindArguments is joined to the environment, making m26 and z127 visible.
			if ((result = matchPattern(head, frame, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()));
				return transform(env, globals);
			}
			else if ((result = matchAny(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()));
				return Compound.nil;
			}
			// Reached only when neither matchPattern nor matchAny produces a non-empty result.
			return Globals.FALSE;
		}
		
		public Flowable matchAny(Sexp expr, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Flowable transform(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// The closure in z113 runs first on a one-element list of z1245's value and then on
			// one of z115's value; both results are discarded after every solution is forced,
			// which keeps their effects ahead of the m16 call.
			env.lookupVariable(Symbols.xxxx.z113).apply(env.lookupVariable(Symbols.xxxx.z1245).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.xxxx.z113).apply(env.lookupVariable(Symbols.xxxx.z115).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// Builds a two-element list from m32 applied to m26's value and the constant z183,
			// applies m16 to it and returns that stream unforced.
			return env.lookupVariable(Symbols.xxxx.m16).apply(env.lookupVariable(Symbols.xxxx.m32).apply(env.lookupVariable(Symbols.xxxx.m26).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, Symbols.xxxxx.z183.cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public Flowable matchPattern(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m30)) != null)
				return bindArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Example: a list of length 2 such as (p q) binds m26 to p and z127 to q, while
			// lengths 0, 1 or 3 yield the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
