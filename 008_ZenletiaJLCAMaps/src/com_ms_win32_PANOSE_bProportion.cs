/*
 * Matches an argument against a two-argument pattern and either evaluates a fixed call chain or
 * falls back to an empty-list result. apply binds the argument list to m8 in the captured
 * environment. m1840 takes its head and tries m1842, which checks for the functor m30 and has
 * z11841 bind the two arguments into a fresh frame. On a match, z11843 runs with that frame
 * adjoined; otherwise z11845 is tried, and Globals.FALSE comes back only when both yield
 * theEmptyStream.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public  class com_ms_win32_PANOSE_bProportion:ClosureAtom
	{
		
		public com_ms_win32_PANOSE_bProportion(Environment env):base(env)
		{
		}
		
		
		/// <summary>
		/// MUtils.mmpat binds the incoming args to the pattern variable m8 against this.env, the
		/// environment captured at construction; the exp parameter plays no part in the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env=MUtils.mmpat(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,
			                 args,this.env);
			return this.m1840(env,globals);
		}
		public Flowable m1840(Environment env,Globals globals)
		{
			Sexp head = env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable b = null;
			Frame cframe=(Frame)PairFrame.nil;

			// The structured match is tried first, and the fallback z11845 runs only when it
			// yields theEmptyStream.
			if ((b=this.m1842(head,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// The matched frame holds the m26 and z127 bindings, and adjoining it makes them
				// visible to the lookups in z11843.
				env = env.adjoin((Frame)(b.getHead()));
				return this.z11843(env, globals);
			}
			else
				if ((b=this.z11845(head,cframe,env,globals))!=KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(b.getHead()));
					return Compound.nil;
				}
				else
				return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it receives unchanged, so this branch adds no bindings and succeeds
		/// whenever that frame is not theEmptyStream.
		/// </summary>
		public Flowable z11845(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z11843(Environment env, Globals globals)
		{
			// Applies z113 to the one-element list (z11783) and forces every solution for its
			// effects; the results are dropped, and this must run before the returned call below.
			env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11783).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// With m26 bound to X, this applies m32 to (X), then applies m16 to the two-element
			// list (that result, m1844).
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1844.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable m1842(Sexp exp, Frame cframe,Environment env,Globals globals)
		{
			// The functor check returns null unless the expression is headed by m30; cdr drops the
			// functor so only its arguments reach z11841.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
			{
				return this.z11841(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable z11841(Compound exp, Frame cframe,Environment env,Globals globals)
		{
			// Only exactly two arguments match, so (m30 A B) binds m26 to A and z127 to B, while
			// any other count, zero included, yields theEmptyStream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
	}
}
