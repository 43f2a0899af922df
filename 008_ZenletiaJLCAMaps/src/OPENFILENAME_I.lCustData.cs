/*
 * Tests one expression for a two-argument term headed by the functor m30 and, when it matches,
 * rewrites it by calling closures held in the environment. apply binds the arguments to m8,
 * evaluate takes the head of that value, and matchPattern with bindArguments builds a frame that
 * holds the two arguments as m26 and z127. evaluate must adjoin that frame before transform runs,
 * because transform reads m26 from the environment.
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
	public class com_ms_win32_OPENFILENAME_I_lCustData : ClosureAtom
	{
		
		public com_ms_win32_OPENFILENAME_I_lCustData(Kablok.Runtime.evaluator.environments.Environment env):base(env)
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
			// A match is signalled by any result other than KStream.theEmptyStream; the head of
			// the returned frame is then adjoined so that transform can look up m26.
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
			// Reached only when both the pattern and the fallback give the empty stream.
			return Globals.FALSE;
		}
		
		public Flowable matchAny(Sexp expr, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Flowable transform(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs the closure in z113 on a one-element list of z1245's value and forces all of
			// its solutions, discarding them, so that its work is done before the final call.
			env.lookupVariable(Symbols.xxxx.z113).apply(env.lookupVariable(Symbols.xxxx.z1245).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.xxxx.z113).apply(env.lookupVariable(Symbols.xxxx.z115).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// Applies m32 to m26's value, pairs that result with the constant z163 in a
			// two-element list and passes the list to m16, returning m16's stream without forcing
			// it.
			return env.lookupVariable(Symbols.xxxx.m16).apply(env.lookupVariable(Symbols.xxxx.m32).apply(env.lookupVariable(Symbols.xxxx.m26).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, Symbols.xxxxx.z163.cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public Flowable matchPattern(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m30)) != null)
				return bindArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Example: arguments (a b) bind m26 to a and z127 to b, while (a) or (a b c) return
			// the empty stream.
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
