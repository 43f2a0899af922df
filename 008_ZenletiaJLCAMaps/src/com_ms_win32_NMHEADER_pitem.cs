/*
 * Implements a callable closure that matches a two-argument expression headed by xxxx.m18176 and
 * rewrites it into a call of m18162. apply stores the arguments under xxxx.z118155, and m19818
 * tries m19820 and then the fallback z119823. z119821 runs three forced update calls before
 * building the result from the bound first argument.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
	using wfe__decls = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

	public class com_ms_win32_NMHEADER_pitem : ClosureAtom
	{
		public com_ms_win32_NMHEADER_pitem(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment nenv = null;
			nenv = MUtils.mmpat(xxxx.z118155, args, env);
			return m19818(nenv, globals);
		}
		public Flowable m19818(Environment env, Globals globals)
		{
			Sexp expr = (env.lookupVariable(xxxx.z118155)).getHead();
			Flowable rez = null;
			Frame cframe = PairFrame.nil;
			// On a match, the frame holding both argument bindings is adjoined so z119821 can look
			// up xxxx.m18172. If only the fallback succeeds the result is Compound.nil, and
			// Globals.FALSE needs both to return the empty stream.
			if ((rez = m19820(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rez.getHead());
				return z119821(env, globals);
			}
			else if ((rez = z119823(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rez.getHead());
				return (Compound.nil);
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given unchanged, so the fallback adds no bindings.
		/// </summary>
		public Flowable z119823(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable z119821(Environment env, Globals globals)
		{
            // Update NMHDR
            env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.z119773).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();;

            // Update hwndFrom
            env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();;

            // Update iCtrlId
            env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m19774).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();;
            
            // The value bound to xxxx.m18172, the first matched argument, is passed as a
            // one-element list to m18178. That result and wfe__decls.m19822 then form the
            // two-element argument list of m18162.
            return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.m18178).apply(env.lookupVariable(xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, wfe__decls.m19822.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m19820(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)) != null)
				return z119819(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z119819(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For (F a b), m18172 is bound to a and z118173 to
			// b; one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
