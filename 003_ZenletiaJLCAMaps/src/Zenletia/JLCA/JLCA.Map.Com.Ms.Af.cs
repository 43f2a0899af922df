/*
 * Defines five closure atoms whose bodies are identical apart from their method numbers, and which
 * all read the same fields of xxxx. Applying one matches its arguments against m13096 with
 * MUtils.mmpat, then reads m13096's head from the resulting environment. If that head passes
 * WfeHelper.wfeFunctorCheckExpression against z113161 and the compound it returns has exactly two
 * elements after its first, those two are bound to m13158 and m13108 in a new frame, and m13272 is
 * looked up and returned. Otherwise a fallback decides between Compound.nil and Globals.FALSE.
 * Steps signal failure by returning the KStream.theEmptyStream sentinel, compared by reference.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA
{
	namespace Maps
	{	public class com_ms_com_IStream_STGC_ONLYIFCURRENT : ClosureAtom
		{
			/// <summary>
			/// The environment is handed straight to ClosureAtom; the env field that apply passes
			/// to mmpat is the one set here, so each instance matches in the scope it was created
			/// in.
			/// </summary>
			public  com_ms_com_IStream_STGC_ONLYIFCURRENT(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
			{}


			
			/// <summary>
			/// Entry point when the atom is applied; the exp argument is not read, so the result
			/// depends only on args, the captured environment and the xxxx fields.
			/// </summary>
			public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The null start value is overwritten on the next statement before any use.
				Zenletia.Kablok.Runtime.evaluator.environments.Environment auxEnv = null;
				
				// Matches the incoming args against the m13096 pattern in the captured
				// environment; the environment that comes back is what m17000 reads m13096 from,
				// so this call must run first.
				auxEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);

				// The matched environment and globals are all m17000 needs; apply adds nothing to
				// its result.
				return m17000(auxEnv, globals);
			}
			/// <summary>
			/// Tries the binding path first, then the fallback, and turns the outcome into one of
			/// three results: the value of m13272, Compound.nil, or Globals.FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17000(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				// Only the head of the value bound to m13096 is examined; any further elements of
				// that value are ignored by every later step.
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Variable)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr;
				// Bindings start from the empty PairFrame.nil, so the frame z117001 returns holds
				// only the two bindings it adds.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame arg = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Success is a result that is not the exact theEmptyStream instance; this is a
				// reference test, so a different empty value would count as success.
				if ((pr = m17002(head, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// The frame is taken from the head of pr and adjoined, making m13158 and
					// m13108 visible to the lookup that follows.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pr.getHead());
					// m13272 is not one of the two names z117001 binds, so its value comes from
					// whatever else the adjoined environment holds.
					return env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Variable)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272);
				}else if ((pr = z117003(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// Reached when the head fails the z113161 check or its tail is not two
					// elements long; z117003 hands back PairFrame.nil, which is adjoined before
					// Compound.nil is returned.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pr.getHead());
					// Unlike the first branch, nothing is looked up, so m13272 plays no part in
					// this result.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				
				
				
			}
			/// <summary>
			/// Fallback matcher that takes no decision of its own: expr, env and globals are
			/// ignored and cframe is returned as given.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z117003(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				
				// Because the caller passes PairFrame.nil, the fallback's success depends only on
				// whether that frame is the theEmptyStream instance.
				return cframe;
			}
			
			/// <summary>
			/// Gate before binding: when the head passes the z113161 functor check, the tail of the
			/// returned compound goes to z117001; otherwise the empty-stream sentinel tells m17000
			/// to try the fallback.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17002(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfe;
				// A null result from the check means no match; the non-null result is cast to
				// Compound, so cdr drops its first element before the two-element test.
				if ((wfe = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161))!= null)
					return z117001(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) wfe).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				
				
				
			}
			/// <summary>
			/// Binds the two elements of exp positionally; for a tail (a b) it binds m13158 to a
			/// and m13108 to b, and for a tail of length 1 or 3 it binds nothing and returns the
			/// sentinel.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z117001(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				// Length must be exactly 2, so extra elements make the whole match fail rather
				// than being ignored.
				if (exp.Length() == 2){
					// The result of addBinding is reassigned, so the frame returned by the call is
					// the one carried forward to the second binding.
					cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
					
					// After the cdr step exp.car is the second element; binding order is m13158
					// first, then m13108.
					cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
					// The returned frame is what m17000 adjoins before looking up m13272.
					return cframe;
				}else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				
				
			}
		}
	}
}
namespace Zenletia.JLCA
{
	namespace Maps
	{	public class com_ms_com_IStream_STGC_OVERWRITE : ClosureAtom
		{
			/// <summary>
			/// Stores the environment through ClosureAtom; apply later passes that env to mmpat.
			/// </summary>
			public  com_ms_com_IStream_STGC_OVERWRITE(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
			{}


			
			/// <summary>
			/// Same flow as the first class: args are matched against m13096, then m17008 decides
			/// the result, and exp is not read.
			/// </summary>
			public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Environment auxEnv = null;
				
				// The environment returned by mmpat is the only one m17008 sees, so the match must
				// precede the helper call.
				auxEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);

				return m17008(auxEnv, globals);
			}
			/// <summary>
			/// Returns the value of m13272 when the binding path succeeds, Compound.nil when the
			/// fallback succeeds, else Globals.FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17008(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				// Only the head of m13096's value is tested in later steps.
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Variable)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr;
				// Starting from PairFrame.nil keeps the produced frame limited to the two new
				// bindings.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame arg = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Success is judged by reference against the theEmptyStream sentinel returned by
				// m17010.
				if ((pr = m17010(head, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// Adjoining the frame from pr's head makes m13158 and m13108 visible before
					// m13272 is read.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pr.getHead());
					return env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Variable)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272);
				}else if ((pr = z117011(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// Fallback path: z117011 returns PairFrame.nil, which is adjoined, and
					// Compound.nil is the result.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pr.getHead());
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				
				
				
			}
			/// <summary>
			/// Ignores expr, env and globals and returns cframe as given.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z117011(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				
				return cframe;
			}
			
			/// <summary>
			/// Passes the tail of the checked compound on when the z113161 functor check succeeds,
			/// else returns the sentinel.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17010(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfe;
				// A null from wfeFunctorCheckExpression means no match; cdr drops the first
				// element of the non-null result.
				if ((wfe = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161))!= null)
					return z117009(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) wfe).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				
				
				
			}
			/// <summary>
			/// Accepts only a two-element tail: for (a b) it binds m13158 to a and m13108 to b; any
			/// other length returns the sentinel.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z117009(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				if (exp.Length() == 2){
					// The reassigned addBinding result carries the first binding into the second.
					cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
					
					// The second element, reached through the preceding cdr, is bound to m13108.
					cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
					return cframe;
				}else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				
				
			}
		}
	}
}
namespace Zenletia.JLCA
{
	namespace Maps
	{	public class com_ms_com_IStream_STREAM_SEEK_CUR : ClosureAtom
		{
			/// <summary>
			/// Keeps the environment that apply later hands to mmpat.
			/// </summary>
			public  com_ms_com_IStream_STREAM_SEEK_CUR(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
			{}


			
			/// <summary>
			/// Matches args against m13096 and delegates to m17016; exp is not read.
			/// </summary>
			public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Environment auxEnv = null;
				
				// The matched environment returned here is the one m17016 reads m13096 from.
				auxEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);

				return m17016(auxEnv, globals);
			}
			/// <summary>
			/// Tries m17018, then z117019, and maps the outcome to m13272's value, Compound.nil or
			/// Globals.FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17016(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				// Later steps see only the head of the value bound to m13096.
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Variable)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame arg = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// The branch is taken only when m17018 returns something other than the
				// theEmptyStream instance.
				if ((pr = m17018(head, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// The new frame must be adjoined before the lookup so that m13158 and m13108
					// are in scope.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pr.getHead());
					return env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Variable)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272);
				}else if ((pr = z117019(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// Fallback success adjoins the nil frame and yields Compound.nil without any
					// lookup.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pr.getHead());
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				
				
				
			}
			/// <summary>
			/// Returns cframe unchanged; its other parameters are not read.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z117019(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				
				return cframe;
			}
			
			/// <summary>
			/// The z113161 functor check gates the binding step; failure yields the sentinel.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17018(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfe;
				// cdr removes the first element of the checked compound before the length test.
				if ((wfe = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161))!= null)
					return z117017(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) wfe).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				
				
				
			}
			/// <summary>
			/// Binds positionally when the tail has exactly two elements, m13158 first and m13108
			/// second; otherwise returns the sentinel.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z117017(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				if (exp.Length() == 2){
					// The frame returned by addBinding is kept for the next binding.
					cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
					
					// exp.car here is the second element, because of the cdr just before.
					cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
					return cframe;
				}else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				
				
			}
		}
	}
}
namespace Zenletia.JLCA
{
	namespace Maps
	{	public class com_ms_com_IStream_STREAM_SEEK_END : ClosureAtom
		{
			/// <summary>
			/// Passes the environment to ClosureAtom for use as env in apply.
			/// </summary>
			public  com_ms_com_IStream_STREAM_SEEK_END(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
			{}


			
			/// <summary>
			/// Matches args against m13096 and delegates to m17024; exp is not read.
			/// </summary>
			public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Environment auxEnv = null;
				
				// mmpat must run first because m17024 reads m13096 from the environment it
				// returns.
				auxEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);

				return m17024(auxEnv, globals);
			}
			/// <summary>
			/// Yields m13272's value after a successful binding, Compound.nil after the fallback,
			/// or Globals.FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17024(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Variable)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame arg = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// The reference test against theEmptyStream separates a successful match from a
				// failed one.
				if ((pr = m17026(head, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// Adjoining makes the two new bindings visible to the lookup of m13272.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pr.getHead());
					return env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Variable)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272);
				}else if ((pr = z117027(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// The fallback frame is PairFrame.nil, so adjoining it adds no bindings before
					// Compound.nil is returned.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pr.getHead());
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				
				
				
			}
			/// <summary>
			/// Returns the frame it is given without examining expr.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z117027(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				
				return cframe;
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17026(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfe;
				// Only a head that passes the z113161 check has its tail forwarded to z117025.
				if ((wfe = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161))!= null)
					return z117025(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) wfe).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				
				
				
			}
			/// <summary>
			/// A tail of exactly two elements becomes bindings for m13158 and m13108; (a) or (a b
			/// c) gives the sentinel.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z117025(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				if (exp.Length() == 2){
					cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
					
					cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
					return cframe;
				}else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				
				
			}
		}
	}
}
namespace Zenletia.JLCA
{
	namespace Maps
	{	public class com_ms_com_IStream_STREAM_SEEK_SET : ClosureAtom
		{
			/// <summary>
			/// Stores the environment used by apply for matching.
			/// </summary>
			public  com_ms_com_IStream_STREAM_SEEK_SET(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
			{}


			
			/// <summary>
			/// Matches args against m13096 and delegates to m17032; exp is not read.
			/// </summary>
			public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Environment auxEnv = null;
				
				// The returned environment carries the m13096 binding that m17032 reads next.
				auxEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);

				return m17032(auxEnv, globals);
			}
			/// <summary>
			/// Same decision order as the other classes: binding path, then fallback, then
			/// Globals.FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17032(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Variable)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame arg = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Failure of m17034 is the theEmptyStream instance, compared by reference.
				if ((pr = m17034(head, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// The frame from pr's head is adjoined so that the lookup below can see m13158
					// and m13108.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pr.getHead());
					return env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Variable)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272);
				}else if ((pr = z117035(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// Fallback success adjoins PairFrame.nil and returns Compound.nil.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pr.getHead());
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				
				
				
			}
			/// <summary>
			/// Returns cframe as given; the fallback never inspects the expression.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z117035(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				
				return cframe;
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17034(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfe;
				// Forwards the tail after the first element when the z113161 check returns
				// non-null.
				if ((wfe = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161))!= null)
					return z117033(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) wfe).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				
				
				
			}
			/// <summary>
			/// Requires exactly two elements and binds them in order to m13158 and m13108; any
			/// other length fails with the sentinel.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z117033(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				if (exp.Length() == 2){
					// Keeping the returned frame carries the first binding into the second call.
					cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
					
					cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
					// This frame, holding only the two bindings, is what m17032 adjoins.
					return cframe;
				}else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				
				
			}
		}
	}
}
