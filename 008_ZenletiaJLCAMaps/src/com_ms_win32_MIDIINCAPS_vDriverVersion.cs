/*
 * Acts as a callable closure that rewrites one argument expression. apply binds args under key
 * m12756, and z117349 then matches the head of that value. z117351 and m17350 accept a z112777
 * form with exactly two operands and bind them, after which m17352 builds the result. Otherwise
 * m17354 is tried, and if both fail Globals.FALSE is returned.
 */
namespace Zenletia.JLCA.Maps
{
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class com_ms_win32_MIDIINCAPS_vDriverVersion : ClosureAtom
	{
		public com_ms_win32_MIDIINCAPS_vDriverVersion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{
			Environment cenv = null;
			// The dispatcher reads key m12756 back from this environment, so mmpat must bind it
			// here.
			cenv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return this.z117349(cenv, globals);
		}
		
		public Flowable z117349(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable s = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// Matchers signal failure with KStream.theEmptyStream; on success the returned frame's
			// bindings are adjoined to env before m17352 runs.
			if ( (s = this.z117351(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)s.getHead());
				return this.m17352(env, globals);
			}
			else if ((s = this.m17354(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// In this fallback branch the result is Compound.nil, not a rewrite.
				env = env.adjoin((Frame)s.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable m17354(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			// Accepts any expression and returns the given frame unchanged, adding no bindings.
			return cframe;
		}
		
		public Flowable m17352(Environment env, Globals globals)
		{
			// Forces every solution of z112761 on m17314's value before the result is built; that
			// stream is then discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17314).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is z112763 applied to z112779's result on the first operand, followed by
			// the constant z117353.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117353.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable z117351(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check against z112777 means no match; otherwise the operand
			// list after the functor goes to m17350.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return this.m17350(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable m17350(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			// Only two operands match: (a b) binds z112773 to a and m12774 to b, while (a) or (a b
			// c) gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
