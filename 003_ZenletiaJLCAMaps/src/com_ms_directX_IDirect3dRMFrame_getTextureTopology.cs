/*
 * Implements a callable closure that tests its argument against three rules in turn and builds the
 * result by applying functions looked up from the environment. apply binds the incoming arguments
 * to z149989, and Evaluate matches only the head of that binding. The first rule needs an
 * expression that passes WfeHelper.wfeFunctorCheckExpression for z150003, whose first remaining
 * item passes the check for z150017 with two parts and is followed by exactly two more items. The
 * second rule needs the check for m51248 with exactly two items, and the last rule sets no test. A
 * matching rule's frame is adjoined to the environment before its body reads the bound symbols,
 * and the first rule's body continues in ifmethod through labelled callbacks.
 */
namespace Zenletia.JLCA.Maps
{
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using Kablok.Runtime.evaluator;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.utils;
	using Kablok.Runtime.matcher;
	using Kablok.Runtime.parser.sexpressions;

	/// <summary>
	/// Declares no fields of its own. The environment given to the constructor goes to ClosureAtom
	/// and is what apply matches against, while each rule carries its bindings forward in Frame
	/// values.
	/// </summary>
	public class com_ms_directX_IDirect3dRMFrame_getTextureTopology : ClosureAtom
	{

		public com_ms_directX_IDirect3dRMFrame_getTextureTopology(Environment env) : base(env)
	{
	}

		/// <summary>
		/// Receives the argument list as args. MUtils.mmpat pairs it with z149989 under the
		/// closure's stored env, which is inherited and not a parameter here, and yields the
		/// environment that Evaluate searches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bindings = null;

			bindings = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149989, args, env);
			return Evaluate(bindings, globals);
		}

		/// <summary>
		/// Rules are tried strictly in order, and the first whose matcher returns something other
		/// than KStream.theEmptyStream wins, so reordering the branches changes which body runs
		/// when more than one could match. Each matcher starts from PairFrame.nil, so no bindings
		/// carry over from one rule to the next.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the head of the value bound to z149989 is matched, not the whole value.
			Sexp pattern = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149989).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;

			if ((match = MatchFirstRule(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the first frame of the match makes m50014, z151309 and m51310 visible
				// to the body below and, through the env captured there, to ifmethod.
				env = env.adjoin((Frame)match.getHead());
				// Applies m52724 to the two-item list of m50014's value and the result of calling
				// z152725 with no arguments. Each element of that result is then flat-mapped
				// through an ifinternalfunction that carries labels 86 and 85, this closure, the
				// adjoined env and globals; these are the two labels ifmethod handles.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m52724).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50014).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z152725).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(86, 85, this, env, globals));                
			}
			else if ((match = MatchSecondRule(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining here makes the second rule's z151309 and m51310 visible to the body
				// below.
				env = env.adjoin((Frame)match.getHead());
				// Applies z151249 to a five-item list: FALSE, m51250 applied to z151251's result,
				// the constant z129161, z151253 applied to two parallel pieces, and z149993
				// applied to the one-item list (m7352). Each piece is m51254 over three items:
				// z151321(), m51256 of MUtils.theexecuting on the list (z151257) with the bound
				// value, and m51364(). The first piece uses z151309 and the second uses m51310.
				// Each x.cross(consFunc, ...) conses x onto a list that ends at Compound.nil.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151249).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51250).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151251).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z129161).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151253).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51254).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151321).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51256).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151257, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51364).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51254).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151321).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51256).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151257, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51364).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m7352).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);

			}
			else if ((match = MatchFallbackRule(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Whatever the fallback matched, the result is the empty list Compound.nil.
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;

		}

		/// <summary>
		/// Applies no test and returns the frame it was given. It therefore succeeds whenever that
		/// frame differs from the KStream.theEmptyStream sentinel. Evaluate passes PairFrame.nil,
		/// and only if that compares equal to the sentinel does Evaluate reach its final FALSE.
		/// </summary>
		public Flowable MatchFallbackRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Accepts only an expression that passes WfeHelper.wfeFunctorCheckExpression against
		/// m51248, then hands the cdr of the checked expression to BindSecondRuleArgs. Otherwise it
		/// returns the empty stream to report no match.
		/// </summary>
		public Flowable MatchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51248)) != null)
				return BindSecondRuleArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;

		}

		/// <summary>
		/// Requires exactly two items. For (a b) it binds z151309 to a and m51310 to b, then
		/// returns the extended frame; one item or three items give the empty stream.
		/// BindFirstRuleRest binds the same two symbols, so both rule bodies and ifmethod read them
		/// under one name.
		/// </summary>
		public Flowable BindSecondRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;

		}

		/// <summary>
		/// Entry for the first rule. After the check against z150003, the cdr goes to
		/// MatchFirstRuleArgs, which expects the shape (head x y).
		/// </summary>
		public Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150003)) != null)
				return MatchFirstRuleArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matching runs in two stages. MatchFirstRuleHead matches the first item, and each frame
		/// it yields is passed, together with the rest of the list, to BindFirstRuleRest. That step
		/// goes through a GenericInternalFunction that calls back into call with label 0. An empty
		/// list fails at once.
		/// </summary>
		public Flowable MatchFirstRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable headMatches = MatchFirstRuleHead(exp.car, cframe, env, globals);
				com_ms_directX_IDirect3dRMFrame_getTextureTopology target = this;
				int label = 0;
				// The order of this array is a contract with call: index 0 holds the remaining
				// items, 1 the environment and 2 the globals. call casts them in that order.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;

				// Each frame from headMatches arrives as arg in call and is extended there, so the
				// bindings for the rest sit on top of those made for the head.
				return headMatches.flatmap((InternalFunction)new GenericInternalFunction(target, label, state));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks the head item against z150017 and binds its parts through BindFirstRuleHead. For
		/// example, a head whose cdr is (p q) gives a frame with m50014 bound to p and m50000 bound
		/// to q.
		/// </summary>
		public Flowable MatchFirstRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150017)) != null)
				return BindFirstRuleHead(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Any length other than two, including zero, yields the empty stream, which is the
		/// no-match signal.
		/// </summary>
		public Flowable BindFirstRuleHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50014, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50000, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;

		}
		/// <summary>
		/// Finishes the first rule: with exactly two remaining items it binds them to z151309 and
		/// m51310 on the frame built for the head. A full match such as (h x y), with h accepted,
		/// therefore leaves four bindings: m50014, m50000, z151309 and m51310.
		/// </summary>
		public Flowable BindFirstRuleRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation entry used by the GenericInternalFunction made in MatchFirstRuleArgs. Only
		/// label 0 is handled, and any other label returns null. arg is the frame from the head
		/// match, cast to Frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;

			switch (label)
			{
				case 0:
					result = BindFirstRuleRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Handles the two labels given to the ifinternalfunction in the first rule's body and
		/// reads m50014, z151309 and m51310 from the env adjoined there; any other label returns
		/// null. Both cases apply z150005 to a two-item list. The first item is z150019 of a first
		/// part and z129161. The second is z150007 of a list built from two pieces, one for z151309
		/// and one for m51310.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 85:

					// Here the first part is m50020 applied to m50014's value. Each piece is
					// z151433 applied to m52722 over two items. The first is z149993 of a
					// constant: z116211 for the z151309 piece and z11989 for the m51310 piece. The
					// second is z152723 over the piece's m50020 result and z150007 of m5032.
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150005).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150019).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50014).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z129161).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150007).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151433).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m52722).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z116211).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z152723).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150007).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m5032).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151433).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m52722).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z11989).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z152723).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150007).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m5032).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
					break;

				case 86:
					// Unlike case 85, the first part is z149993 of the constant z126659, with
					// nothing taken from m50014. Both pieces use z116211, and each piece passes
					// m50020 of its bound value straight to m52722, without z152723 or m5032.
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150005).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150019).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z126659).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z129161).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150007).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151433).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m52722).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z116211).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151309).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z151433).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m52722).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z116211).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50020).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m51310).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
					break;

			}
			return result;
		}

	}


}
