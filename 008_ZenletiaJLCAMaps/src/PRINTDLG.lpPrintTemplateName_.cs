/*
 * Matches one argument by pattern and builds a result from it. apply matches the argument list
 * against Symbols.m8 with MUtils.mmpat, using the environment given to the base constructor.
 * z12791 then takes the head of the Symbols.m8 binding and tries z12793. z12793 accepts it only if
 * the functor check against Symbols.m30 passes and exactly two elements follow, which are bound to
 * Symbols.m26 and Symbols.z127. On that match, the bindings are adjoined to the environment and
 * m2794 builds the result. Otherwise the fallback m2796 is tried, giving Compound.nil, or
 * Globals.FALSE if it yields the empty stream.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
	using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
	
	public class com_ms_win32_PRINTDLG_lpPrintTemplateName:ClosureAtom
	{
		public com_ms_win32_PRINTDLG_lpPrintTemplateName(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment mm_env_n26 = null;
			
			// The resulting environment is the only input z12791 reads, through the Symbols.m8
			// binding.
			mm_env_n26 = MUtils.mmpat(Symbols.m8, args, env);
			{
				return z12791(mm_env_n26, globals);
				
			}
		}
		public Flowable z12791(Environment env, Globals globals)
		{
			Sexp sx_n27 = env.lookupVariable(Symbols.m8).getHead();
			Flowable match = null;
			Frame cframe_17 = PairFrame.nil;
            if ((match = z12793(sx_n27, cframe_17, env, globals)) != KStream.theEmptyStream)
            {
				// Only the head of the match stream is used, so the bindings made by m2792 become
				// visible to m2794 through env.
				env = env.adjoin((Frame) match.getHead());
				
				return m2794(env, globals);
            }
            else if ((match = m2796(sx_n27, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
				env = env.adjoin((Frame) match.getHead());
				
				return Compound.nil;
            }
            else
            {
                return Globals.FALSE;
            }
		}
		public Flowable m2796(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m2794(Environment env, Globals globals)
		{
			// Run for its side effects alone: forceAllSolutions drains the Symbols.z113 call
			// before the result is built.
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.m2680).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies Symbols.m16 to a list whose first element is Symbols.m32 applied to the
			// Symbols.m26 value, followed by Literals.z12795.
			return env.lookupVariable(Symbols.m16).apply(env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Literals.z12795.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z12793(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m30)) != null)
			{
				return m2792(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m2792(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, (f a b) reaches here as (a b), binding a to Symbols.m26 and b to
			// Symbols.z127; any other length gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m26, exp.car));
				exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(Symbols.z127, exp.car));
				exp = exp.cdr;

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
