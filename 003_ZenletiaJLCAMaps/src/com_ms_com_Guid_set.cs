/*
 * Defines a pattern-driven closure for the Kablok runtime. apply binds the incoming arguments
 * through MUtils.mmpat, and z114523 takes the head of the value bound to xxxx.m13096 and tests it
 * against six pattern branches plus a catch-all, in a fixed order. It returns the output of the
 * first branch whose matcher yields something other than KStream.theEmptyStream. Each matcher
 * checks a functor with WfeHelper and binds argument positions into a Frame; three branches also
 * run a guard over the bound xxxx.m13132 value. Multi-step matches and guard filtering resume
 * through call, and the three branches that build conditional output resume through ifmethod, both
 * keyed by integer labels that must stay in step with the labels passed to GenericInternalFunction
 * and ifinternalfunction.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Subclasses ClosureAtom so the runtime can invoke it through apply and resume its deferred
	/// steps through the call and ifmethod overrides. The env that apply matches in is the one
	/// handed to the base class by the constructor.
	/// </summary>
	public class com_ms_com_Guid_set : ClosureAtom
	{
		/// <summary>
		/// Passes the defining environment to ClosureAtom; apply later runs the argument pattern
		/// against that environment, so lookups made by the branches start from it.
		/// </summary>
		public com_ms_com_Guid_set(Environment env):base( env )
		{
		}
		
		/// <summary>
		/// Matches the whole argument list against the pattern keyed by xxxx.m13096 in the
		/// closure's environment, then dispatches on the result. The pattern name used here and the
		/// lookup in z114523 must be the same symbol, or z114523 would read a binding the match
		/// never made.
		/// </summary>
		public override evaluator.streams.Flowable apply(Compound args, evaluator.streams.Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv;
            // mmpat returns the environment extended with the pattern's bindings; it is cast to
            // Environment because z114523 needs lookupVariable and adjoin on it.
            matchEnv = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
			// z114523 receives matchEnv rather than the closure's env, so the value bound by the
			// pattern is visible to every branch and to the output expressions.
			return z114523(matchEnv,globals);
		}
		/// <summary>
		/// Dispatches on the head of the value bound to xxxx.m13096. Each matcher is handed
		/// PairFrame.nil as its starting frame, and the first one that returns something other than
		/// KStream.theEmptyStream wins; its body then runs in env extended with the winning frame.
		/// Order matters when patterns overlap: a head with functor xxxx.m13122 is tried against
		/// m14528 (eleven trailing arguments) before z114545 and m14560 (one trailing argument),
		/// and a head with functor xxxx.z113167 against m14536 (eleven arguments) before the
		/// one-argument forms.
		/// </summary>
		public evaluator.streams.Flowable z114523(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// getHead takes the first element of the bound value; all seven matchers receive this
			// same expression and never see any later elements.
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			evaluator.streams.Flowable chunk;
			// Empty starting frame for the first six matchers; each matcher keeps the value
			// returned by addBinding, so its bindings are built on top of this one.
			Frame baseframe = PairFrame.nil;

			// First branch: functor xxxx.m13122 whose first argument is a two-argument
			// xxxx.z113161 form, followed by exactly eleven more arguments (m14528, then m14524
			// through call label 0).
			if ((( chunk = m14528(head,baseframe,env,globals) )!=KStream.theEmptyStream)) {
				// Only the first frame of the match stream is adjoined; any further frames
				// produced by the flatmap chain are not used.
				env = env.adjoin((Frame)chunk.getHead());
				// Calls xxxx.z114533 with a two-element list, the xxxx.m13158 value and
				// xxxx.m14534 applied to no arguments, and flatmaps each resulting element through
				// ifinternalfunction. That resumes in ifmethod with label 12 or 11; both build
				// output from the eleven bound values and differ only in the leading element.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114533).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14534).apply( Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(12,11,this,env,globals));
			}
			// Second branch: functor xxxx.z113167 with exactly eleven arguments. The bindings are
			// adjoined, but the output is only xxxx.z113205 applied to no arguments.
			if ((( chunk = m14536(head,baseframe,env,globals) )!=KStream.theEmptyStream)) {
				env = env.adjoin((Frame)chunk.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113205).apply( Compound.nil, null, globals);
			}
			// Third branch: functor xxxx.m13122 whose first argument is a two-argument
			// xxxx.z113161 form, followed by exactly one more argument that must pass the guard
			// m14540 (z114545, then z114537 through call label 2).
			if ((( chunk = z114545(head,baseframe,env,globals) )!=KStream.theEmptyStream)) {
				env = env.adjoin((Frame)chunk.getHead());
				// Same call shape as the first branch, but resumes in ifmethod labels 14 or 13,
				// whose output wraps the guarded xxxx.m13132 value with xxxx.z113215 and
				// xxxx.m13216 instead of using the eleven bindings.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114533).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14534).apply( Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(14,13,this,env,globals));
			}
			// Fourth branch: a one-argument xxxx.z113167 form whose argument passes the guard
			// m14546. Like the eleven-argument form of the same functor, its output is
			// xxxx.z113205 applied to no arguments.
			if ((( chunk = z114551(head,baseframe,env,globals) )!=KStream.theEmptyStream)) {
				env = env.adjoin((Frame)chunk.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113205).apply( Compound.nil, null, globals);
			}
			// Fifth branch: same shape as the third (two-argument xxxx.z113161 form plus one
			// guarded argument). Its guard z114555 uses xxxx.m13142 with xxxxx.z12455 instead of
			// xxxx.m13134, and it resumes in ifmethod labels 16 or 15.
			if ((( chunk = m14560(head,baseframe,env,globals) )!=KStream.theEmptyStream)) {
				env = env.adjoin((Frame)chunk.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114533).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14534).apply( Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(16,15,this,env,globals));
			}
			// Sixth branch: a one-argument xxxx.z113167 form whose argument passes the guard
			// z114561, again yielding xxxx.z113205 applied to no arguments.
			if ((( chunk = m14566(head,baseframe,env,globals) )!=KStream.theEmptyStream)) {
				env = env.adjoin((Frame)chunk.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113205).apply( Compound.nil, null, globals);
			}
			// Catch-all: z114567 returns the frame it is given whatever the expression, and when
			// that frame is not KStream.theEmptyStream the branch returns Compound.nil.
			if ((( chunk = z114567(head,PairFrame.nil,env,globals) )!=KStream.theEmptyStream)) {
				env = env.adjoin((Frame)chunk.getHead());
				return Compound.nil;
			}
			// Returned when no matcher, the catch-all included, produced anything other than the
			// empty stream.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all matcher: ignores expr and returns cframe as is, so whether it succeeds depends
		/// only on the frame passed in by z114523.
		/// </summary>
		public evaluator.streams.Flowable z114567(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Matcher for the sixth branch. WfeHelper returns null unless exp has functor
		/// xxxx.z113167; otherwise the result is cast to Compound and its argument list (cdr) goes
		/// to z114565.
		/// </summary>
		public evaluator.streams.Flowable m14566(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp =  WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167 ) ) != null) return z114565(((compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument. A nil list (zero arguments) or a list whose cdr is not nil
		/// (two or more) returns the empty stream. The single argument is bound as xxxx.m13132 by
		/// m14562, and that frame is then filtered by the guard in m14564.
		/// </summary>
		public evaluator.streams.Flowable z114565(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp != Compound.nil )  &&  ( exp.cdr == Compound.nil )) return m14564(m14562(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter: evaluates z114561 in env extended with the candidate frame and keeps
		/// matchresult only where the guard is not Globals.FALSE. An empty guard stream rejects,
		/// and a single-element stream is decided at once. A longer stream is flatmapped through
		/// call label 6, which yields the frame for each non-FALSE element and nothing for FALSE
		/// ones.
		/// </summary>
		public evaluator.streams.Flowable m14564( evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			// An empty match result means the binding step failed, so the guard is never evaluated
			// and the empty stream passes straight through.
			if ( matchresult == KStream.theEmptyStream ) return KStream.theEmptyStream;
			else
			{
				evaluator.streams.Flowable verif = null;
				// The guard reads xxxx.m13132 from this adjoined environment, which is why the
				// frame must be adjoined before the guard runs.
				verif = (evaluator.streams.Flowable)z114561(env.adjoin((Frame)matchresult),globals);
				if (( verif == KStream.theEmptyStream )) verif = KStream.theEmptyStream;
				else if ( verif.isSingletonStream() ) {
					// For a single-element stream, the stream object itself is compared against
					// Globals.FALSE; any other value accepts and returns the frame.
					if (( verif != Globals.FALSE )) verif = matchresult;
					else verif = KStream.theEmptyStream;
				} else {
					// Label 6 is handled in call, which returns matchresult (carried as state[0])
					// for each non-FALSE element.
					verif = verif.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,matchresult));
				}
				return verif;
			}
		}
		
		/// <summary>
		/// Guard for the sixth branch: calls xxxx.z113133 with a two-element list holding the
		/// xxxx.m13132 value and the result of applying xxxx.m13142 to a one-element list holding
		/// xxxxx.z12455. The cross(Compound.consFunc, ...) chains assemble these argument lists,
		/// each ending in Compound.nil. z114555 builds the same expression for the fifth branch.
		/// </summary>
		public evaluator.streams.Flowable z114561(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113133).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13142).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12455.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the sole argument as xxxx.m13132, the name both the guard and the branch output
		/// look up.
		/// </summary>
		public evaluator.streams.Flowable m14562(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132,exp));
			return cframe;
		}
		/// <summary>
		/// Matcher for the fifth branch: requires functor xxxx.m13122 and passes the argument list
		/// to z114559.
		/// </summary>
		public evaluator.streams.Flowable m14560(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp =  WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122 ) ) != null) return z114559(((compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one argument. The first must match m14554, a two-argument xxxx.z113161
		/// form. Each frame that produces is fed, together with the remaining arguments, to call
		/// label 5, which runs m14552, so the first argument's bindings are already in the frame
		/// when the rest are matched.
		/// </summary>
		public evaluator.streams.Flowable z114559(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil ) {
				return m14554(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rest-of-arguments step for the fifth branch: exactly one remaining argument, bound by
		/// m14556 onto the frame already holding xxxx.m13158 and xxxx.m13108, then checked by the
		/// guard filter m14558.
		/// </summary>
		public evaluator.streams.Flowable m14552(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp != Compound.nil )  &&  ( exp.cdr == Compound.nil )) return m14558(m14556(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same guard filter as m14564, evaluating z114555 and resuming through call label 4 when
		/// the guard yields more than one element.
		/// </summary>
		public evaluator.streams.Flowable m14558( evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream ) return KStream.theEmptyStream;
			else
			{
				evaluator.streams.Flowable verif = null;
				verif = (evaluator.streams.Flowable)z114555(env.adjoin((Frame)matchresult),globals);
				if (( verif == KStream.theEmptyStream )) verif = KStream.theEmptyStream;
				else if ( verif.isSingletonStream() ) {
					if (( verif != Globals.FALSE )) verif = matchresult;
					else verif = KStream.theEmptyStream;
				} else {
					verif = verif.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,matchresult));
				}
				return verif;
			}
		}
		
		/// <summary>
		/// Guard for the fifth branch; it builds the same expression as z114561, with xxxx.z113133
		/// applied to the xxxx.m13132 value and xxxx.m13142 of xxxxx.z12455.
		/// </summary>
		public evaluator.streams.Flowable z114555(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113133).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13142).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12455.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Adds xxxx.m13132 on top of the bindings taken from the leading xxxx.z113161 form.
		/// </summary>
		public evaluator.streams.Flowable m14556(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132,exp));
			return cframe;
		}
		/// <summary>
		/// Checks that the first argument has functor xxxx.z113161 and hands that form's arguments
		/// to z114553; any other head returns the empty stream.
		/// </summary>
		public evaluator.streams.Flowable m14554(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp =  WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161 ) ) != null) return z114553(((compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds exactly two arguments, the first as xxxx.m13158 and the second as xxxx.m13108. A
		/// form with three arguments has Length 3 and returns the empty stream, which fails the
		/// whole branch. The xxxx.m13158 binding is the value the branch output later passes to
		/// xxxx.z114533 and, for labels 15, to xxxx.z113129.
		/// </summary>
		public evaluator.streams.Flowable z114553(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for the fourth branch: requires functor xxxx.z113167 and sends the argument list
		/// to m14550.
		/// </summary>
		public evaluator.streams.Flowable z114551(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp =  WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167 ) ) != null) return m14550(((compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument, bound by z114547 as xxxx.m13132 and filtered by z114549; zero or
		/// two or more arguments return the empty stream.
		/// </summary>
		public evaluator.streams.Flowable m14550(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp != Compound.nil )  &&  ( exp.cdr == Compound.nil )) return z114549(z114547(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter like m14564, evaluating m14546 and resuming through call label 3 when the
		/// guard yields more than one element.
		/// </summary>
		public evaluator.streams.Flowable z114549( evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream ) return KStream.theEmptyStream;
			else
			{
				evaluator.streams.Flowable verif = null;
				verif = (evaluator.streams.Flowable)m14546(env.adjoin((Frame)matchresult),globals);
				if (( verif == KStream.theEmptyStream )) verif = KStream.theEmptyStream;
				else if ( verif.isSingletonStream() ) {
					if (( verif != Globals.FALSE )) verif = matchresult;
					else verif = KStream.theEmptyStream;
				} else {
					verif = verif.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,matchresult));
				}
				return verif;
			}
		}
		
		/// <summary>
		/// Guard for the fourth branch: calls xxxx.z113133 with the xxxx.m13132 value and the
		/// result of xxxx.m13134 applied to the list made of xxxx.z113135 (applied to no arguments)
		/// and xxxxx.m392. m14540 builds the same expression for the third branch.
		/// </summary>
		public evaluator.streams.Flowable m14546(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113133).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13134).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113135).apply( Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the fourth branch's single argument as xxxx.m13132 for m14546 to read.
		/// </summary>
		public evaluator.streams.Flowable z114547(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132,exp));
			return cframe;
		}
		/// <summary>
		/// Matcher for the third branch: requires functor xxxx.m13122 and sends the argument list
		/// to m14544.
		/// </summary>
		public evaluator.streams.Flowable z114545(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp =  WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122 ) ) != null) return m14544(((compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one argument. The first goes through z114539, and each resulting frame is
		/// passed with the remaining arguments to call label 2, which runs z114537.
		/// </summary>
		public evaluator.streams.Flowable m14544(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil ) {
				return z114539(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one remaining argument, bound by z114541 and checked by the guard filter
		/// z114543.
		/// </summary>
		public evaluator.streams.Flowable z114537(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp != Compound.nil )  &&  ( exp.cdr == Compound.nil )) return z114543(z114541(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter like m14564, evaluating m14540 and resuming through call label 1 when the
		/// guard yields more than one element.
		/// </summary>
		public evaluator.streams.Flowable z114543( evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream ) return KStream.theEmptyStream;
			else
			{
				evaluator.streams.Flowable verif = null;
				verif = (evaluator.streams.Flowable)m14540(env.adjoin((Frame)matchresult),globals);
				if (( verif == KStream.theEmptyStream )) verif = KStream.theEmptyStream;
				else if ( verif.isSingletonStream() ) {
					if (( verif != Globals.FALSE )) verif = matchresult;
					else verif = KStream.theEmptyStream;
				} else {
					verif = verif.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,matchresult));
				}
				return verif;
			}
		}
		
		/// <summary>
		/// Guard for the third branch; it builds the same expression as m14546, with xxxx.m13134
		/// applied to the xxxx.z113135 result and xxxxx.m392.
		/// </summary>
		public evaluator.streams.Flowable m14540(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113133).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13134).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113135).apply( Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the remaining argument as xxxx.m13132 on top of the xxxx.m13158 and xxxx.m13108
		/// bindings.
		/// </summary>
		public evaluator.streams.Flowable z114541(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132,exp));
			return cframe;
		}
		/// <summary>
		/// Checks the first argument for functor xxxx.z113161 before m14538 binds its two
		/// arguments.
		/// </summary>
		public evaluator.streams.Flowable z114539(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp =  WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161 ) ) != null) return m14538(((compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same binding as z114553: exactly two arguments to xxxx.m13158 and xxxx.m13108, otherwise
		/// the empty stream.
		/// </summary>
		public evaluator.streams.Flowable m14538(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for the second branch: requires functor xxxx.z113167 and sends the argument list
		/// to z114535.
		/// </summary>
		public evaluator.streams.Flowable m14536(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp =  WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167 ) ) != null) return z114535(((compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly eleven arguments and binds them in order to xxxx.z113109, m13110,
		/// z113111, m13112, z113113, m13114, z113115, m13116, z113117, m13118 and z113119. With ten
		/// or twelve arguments it returns the empty stream. No guard follows this match.
		/// </summary>
		public evaluator.streams.Flowable z114535(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==11) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113111,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13112,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113113,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13114,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113115,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13116,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113117,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13118,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113119,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for the first branch: requires functor xxxx.m13122 and sends the argument list
		/// to z114527.
		/// </summary>
		public evaluator.streams.Flowable m14528(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp =  WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122 ) ) != null) return z114527(((compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one argument. The first goes through m14526, and each resulting frame is
		/// passed with the remaining arguments to call label 0, which runs m14524.
		/// </summary>
		public evaluator.streams.Flowable z114527(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil ) {
				return m14526(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the eleven arguments after the leading xxxx.z113161 form under the same names
		/// z114535 uses, adding to a frame that already holds xxxx.m13158 and xxxx.m13108. A head
		/// with twelve arguments in total reaches here with a rest list of length 11 and matches;
		/// one with eleven in total reaches here with length 10 and fails. ifmethod labels 11 and
		/// 12 read all eleven names.
		/// </summary>
		public evaluator.streams.Flowable m14524(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==11) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113111,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13112,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113113,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13114,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113115,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13116,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113117,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13118,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113119,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the first argument for functor xxxx.z113161 before z114525 binds its two
		/// arguments.
		/// </summary>
		public evaluator.streams.Flowable m14526(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp =  WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161 ) ) != null) return z114525(((compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same binding as z114553: exactly two arguments to xxxx.m13158 and xxxx.m13108, otherwise
		/// the empty stream.
		/// </summary>
		public evaluator.streams.Flowable z114525(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumes deferred steps by label. state holds the values passed to
		/// GenericInternalFunction after the label, and arg is the element being flatmapped. Labels
		/// 0, 2 and 5 match the remaining arguments (state[0]) against the frame in arg, using
		/// state[1] as the environment and state[2] as the globals. Labels 1, 3, 4 and 6 are guard
		/// results: they return the saved frame in state[0] for anything but Globals.FALSE, and the
		/// empty stream for FALSE. An unlisted label returns null.
		/// </summary>
		public override evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
			evaluator.streams.Flowable result = null;
			switch ( label ) {
				case 0 :
					// Label 0 comes from z114527, whose state order is the rest of the argument
					// list, env, globals; the cast to Frame relies on arg being a frame from
					// m14526.
					result = m14524((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 1 :
					if (( arg != Globals.FALSE )) result = (evaluator.streams.Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 2 :
					// Label 2 comes from m14544 and continues the third branch with its single
					// remaining argument.
					result = z114537((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 3 :
					if (( arg != Globals.FALSE )) result = (evaluator.streams.Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 4 :
					if (( arg != Globals.FALSE )) result = (evaluator.streams.Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 5 :
					// Label 5 comes from z114559 and continues the fifth branch with its single
					// remaining argument.
					result = m14552((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 6 :
					if (( arg != Globals.FALSE )) result = (evaluator.streams.Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Builds the output of the three branches that call xxxx.z114533, reached through
		/// ifinternalfunction with the environment adjoined in z114523. Every case calls
		/// xxxx.m13202 with a two-element list: a leading value, then a nested expression built
		/// from xxxx.z113123, xxxx.m13124, xxxx.m13164 and xxxx.m13100 with the literals
		/// xxxxx.z12121 and xxxxx.z114529. Labels 12, 14 and 16 lead with xxxx.m14532 applied to no
		/// arguments. Labels 11, 13 and 15 lead with xxxx.z113129 of the xxxx.m13158 value. The
		/// branches differ in what goes inside xxxx.m13126.
		/// </summary>
		public override evaluator.streams.Flowable ifmethod(int label, Environment env, Globals globals)
		{
			evaluator.streams.Flowable result = null;
			switch ( label ) {
				// Fifth branch: xxxx.m13126 receives only xxxx.z113129 of the guarded xxxx.m13132
				// value.
				case 15 :
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13202).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113123).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114529.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				// Fifth branch, counterpart of label 15: same nested expression, but it leads with
				// xxxx.m14532 applied to no arguments.
				case 16 :
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13202).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14532).apply( Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113123).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114529.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				// Third branch: xxxx.m13126 receives xxxx.z113215 applied to three items. These
				// are xxxx.m13216 of (xxxx.z113217 result, xxxxx.m392), xxxx.m13216 of
				// (xxxx.m13218 result, xxxxx.m392), and xxxx.z113129 of the xxxx.m13132 value.
				case 13 :
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13202).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113123).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114529.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113215).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13216).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113217).apply( Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13216).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13218).apply( Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				// Third branch, counterpart of label 13: same nested expression, but it leads with
				// xxxx.m14532 applied to no arguments.
				case 14 :
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13202).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14532).apply( Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113123).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114529.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113215).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13216).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113217).apply( Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13216).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13218).apply( Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				// First branch: xxxx.m13126 receives eleven items, one per binding made by m14524,
				// in binding order. The first three (xxxx.z113109, xxxx.m13110, xxxx.z113111) are
				// each wrapped only in xxxx.z113129. Each of the remaining eight, xxxx.m13112
				// through xxxx.z113119, becomes xxxx.m14530 applied to xxxx.m13164 of (xxxx.m13100
				// of xxxxx.z12121, xxxxx.z114531) and xxxx.z113129 of the bound value.
				case 11 :
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13202).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113123).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114529.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113111).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13112).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113113).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13114).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113115).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13116).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113117).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13118).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113119).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))))))))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				// First branch, counterpart of label 11: the eleven items are built the same way,
				// but the output leads with xxxx.m14532 applied to no arguments.
				case 12 :
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13202).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14532).apply( Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113123).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114529.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113111).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13112).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113113).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13114).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113115).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13116).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113117).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13118).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14530).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113119).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))))))))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
			}
			return result;
		}
	}
}
