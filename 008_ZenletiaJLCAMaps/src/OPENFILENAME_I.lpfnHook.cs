/*
 * Checks whether an expression is a two-argument term headed by m30 and, if it is, rewrites it
 * through closures found in the environment. apply binds the incoming arguments to m8 and evaluate
 * examines the head of that value. matchPattern and bindArguments collect the two arguments into a
 * new frame as m26 and z127, and evaluate adjoins that frame first so that transform can read m26.
 * The only difference from its neighbours is the constant z173 in the final call.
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
	public class com_ms_win32_OPENFILENAME_I_lpfnHook : ClosureAtom
	{
		
		public com_ms_win32_OPENFILENAME_I_lpfnHook(Kablok.Runtime.evaluator.environments.Environment env):base(env)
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
			// Any result other than KStream.theEmptyStream counts as a match, and its head is
			// adjoined as a Frame before transform runs.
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
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the frame it is given unchanged, so the fallback branch in evaluate depends only
		/// on whether PairFrame.nil compares equal to the empty stream.
		/// </summary>
		public Flowable matchAny(Sexp expr, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Flowable transform(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// The z113 closure is applied twice for its effects, first to z1245's value and then
			// to z115's value, and both streams are fully forced before m16 is reached.
			env.lookupVariable(Symbols.xxxx.z113).apply(env.lookupVariable(Symbols.xxxx.z1245).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.xxxx.z113).apply(env.lookupVariable(Symbols.xxxx.z115).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// The result of m32 on the first argument (m26) is paired with the constant z173 and
			// handed to m16, whose unforced stream is the method's result.
			return env.lookupVariable(Symbols.xxxx.m16).apply(env.lookupVariable(Symbols.xxxx.m32).apply(env.lookupVariable(Symbols.xxxx.m26).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, Symbols.xxxxx.z173.cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public Flowable matchPattern(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression gives null for any expression not headed by m30; otherwise
			// the cdr of its result is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m30)) != null)
				return bindArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are needed: (x y) gives m26 = x and z127 = y, and any other
			// length fails.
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
