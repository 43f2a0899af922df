/*
 * Matches one argument by pattern and builds a result from it. apply matches the argument list
 * against Symbols.m8 with MUtils.mmpat, using the environment given to the base constructor.
 * z12781 then takes the head of the Symbols.m8 binding and tries z12783. z12783 accepts it only if
 * the functor check against Symbols.m30 passes and exactly two elements follow, which are bound to
 * Symbols.m26 and Symbols.z127. On that match, the bindings are adjoined to the environment and
 * m2784 builds the result. Otherwise the fallback m2786 is tried, giving Compound.nil, or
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
	
	public class com_ms_win32_PRINTDLG_lpfnSetupHook:ClosureAtom
	{
		public com_ms_win32_PRINTDLG_lpfnSetupHook(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment mm_env_n24 = null;
			
			// The resulting environment is the only input z12781 reads, through the Symbols.m8
			// binding.
			mm_env_n24 = MUtils.mmpat(Symbols.m8, args, env);
			{
				return z12781(mm_env_n24, globals);
				
			}
		}
		public Flowable z12781(Environment env, Globals globals)
		{
			Sexp sx_n25 = env.lookupVariable(Symbols.m8).getHead();
			Flowable match = null;
			Frame cframe_15 = PairFrame.nil;
            if ((match = z12783(sx_n25, cframe_15, env, globals)) != KStream.theEmptyStream)
            {
				// Only the head of the match stream is used, so the bindings made by m2782 become
				// visible to m2784 through env.
				env = env.adjoin((Frame) match.getHead());
				
				return m2784(env, globals);
            }
            else if ((match = m2786(sx_n25, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
				env = env.adjoin((Frame) match.getHead());
				
				return Compound.nil;
            }
            else
            {
                return Globals.FALSE;
            }
		}
		public Flowable m2786(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m2784(Environment env, Globals globals)
		{
			// Run for its side effects alone: forceAllSolutions drains the Symbols.z113 call
			// before the result is built.
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.m2680).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies Symbols.m16 to a list whose first element is Symbols.m32 applied to the
			// Symbols.m26 value, followed by Literals.z12785.
			return env.lookupVariable(Symbols.m16).apply(env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Literals.z12785.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z12783(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m30)) != null)
			{
				return m2782(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m2782(Compound exp, Frame cframe, Environment env, Globals globals)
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
