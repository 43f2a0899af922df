/*
 * Implements a callable closure. It binds its arguments under z166705 with MUtils.mmpat, then
 * picks one of four pattern forms by the shape of that binding's head. Matching runs over lazy
 * Flowable streams: KStream.theEmptyStream means "no match", and paused steps resume through call
 * by an integer label. Each form checks a functor, binds argument positions into a Frame, and
 * keeps a binding only if a predicate built on m66744 does not yield Globals.FALSE. The first form
 * that matches has its frame adjoined to the environment before its rewrite runs. If no form
 * matches, MatchAnything supplies the fallback result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// The Environment given to the constructor is kept by the ClosureAtom base, and apply reads it
	/// as env when it binds incoming arguments.
	/// </summary>
	public class com_ms_dxmedia_Statics_distance : ClosureAtom
	{
		public com_ms_dxmedia_Statics_distance(Environment env)
			: base(env)
		{
		}
		/// <summary>
		/// The exp parameter is not read. Only args and the captured environment decide the result,
		/// which is whatever MatchCall produces.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment results = null;
			// Binds the argument list against the pattern z166705 in the captured env. The
			// resulting Environment is the only state passed on to MatchCall.
			results = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			return MatchCall(results, globals);
		}
		/// <summary>
		/// Tries the forms in a fixed order, and the first non-empty match wins. Forms one and
		/// three check the same functor (m66754) and the same argument layout. They differ only in
		/// the constant their tests pass to z166745 (m71306 versus m71362), so form three runs only
		/// when form one fails. Forms two and four have the same relation under functor z166783.
		/// Reordering the branches changes which rewrite runs when both tests of a pair would
		/// succeed.
		/// </summary>
		public Flowable MatchCall(Environment env, Globals globals)
		{
			// The head of the z166705 binding is the expression that every form inspects.
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable match = null;
			// Every attempt starts from this same empty frame, so bindings made by a form that
			// failed are not seen by the next form.
			Frame cframe = PairFrame.nil;
			if ((match = MatchFirstForm(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is adjoined; later solutions are
				// dropped. The cast through object turns the stream element back into a Frame so
				// that adjoin can extend env with left, right and head bindings.
				env = env.adjoin((Frame)(object)match.getHead());
				return RewriteFirstForm(env, globals);
			}
			else if ((match = MatchSecondForm(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				// For the second form, the result is m66784 applied to an empty argument list. The
				// frame was adjoined first, so m66784 is looked up in the extended environment.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784)
					.apply(Compound.nil, null, globals);
			}
			else if ((match = MatchThirdForm(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				// The third form's rewrite reads z166775, m67124 and z167125 from the frame just
				// adjoined.
				return RewriteThirdForm(env, globals);
			}
			else if ((match = MatchFourthForm(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				// The fourth form rewrites the same way as the second form.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784)
					.apply(Compound.nil, null, globals);
			}
			else if ((match = MatchAnything(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				// The fallback result is the empty list, not FALSE.
				return Compound.nil;
			}
			else
			{
				// Reached only if MatchAnything returned KStream.theEmptyStream.
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Resumes a paused step from a flatmap continuation. label selects the step, state holds
		/// the values captured when the continuation was made, and arg is the stream element being
		/// mapped. Labels 0, 1, 4, 5, 7, 8, 0xb and 0xc continue a Filter method with state =
		/// {matchresult}. Labels 2, 3, 6, 9, 0xa and 0xd continue argument matching with state =
		/// {remaining args, env, globals} and arg = the frame built so far.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rec;
			switch (label)
			{
				// Used by FilterFirstFormLeft when its test yields several results. Each result
				// that is not FALSE maps to the captured frame, and each FALSE result maps to
				// nothing, so the frame can appear once per passing result.
				case 0x0:
					if (arg != Globals.FALSE)
					{
						// state[0] is the frame that was tested, not the test result, so the match
						// keeps its bindings.
						rec = (Flowable)state[0x0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Same rule for FilterFirstFormRight.
				case 0x1:
					if (arg != Globals.FALSE)
					{
						rec = (Flowable)state[0x0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 0x2:
					// Continues after the left argument of form one passed its test: the rest of
					// the list must be exactly the right argument.
					rec = MatchFirstFormRight((Compound)state[0x0], (Frame)arg, (Environment)state[0x1], (Globals)state[0x2]);
					break;
				case 0x3:
					// Continues after the head m66778(...) of form one was bound: the remaining
					// list starts with the left argument.
					rec = MatchFirstFormLeft((Compound)state[0x0], (Frame)arg, (Environment)state[0x1], (Globals)state[0x2]);
					break;
				// Labels 4 and 5 filter for the left and right arguments of form two.
				case 0x4:
					if (arg != Globals.FALSE)
					{
						rec = (Flowable)state[0x0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 0x5:
					if (arg != Globals.FALSE)
					{
						rec = (Flowable)state[0x0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 0x6:
					// After form two's left argument, match the single right argument.
					rec = MatchSecondFormRight((Compound)state[0x0], (Frame)arg, (Environment)state[0x1], (Globals)state[0x2]);
					break;
				// Labels 7 and 8 filter for the left and right arguments of form three.
				case 0x7:
					if (arg != Globals.FALSE)
					{
						rec = (Flowable)state[0x0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 0x8:
					if (arg != Globals.FALSE)
					{
						rec = (Flowable)state[0x0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 0x9:
					// After form three's left argument, match the single right argument.
					rec = MatchThirdFormRight((Compound)state[0x0], (Frame)arg, (Environment)state[0x1], (Globals)state[0x2]);
					break;
				case 0xa:
					// After form three's head, match the left argument.
					rec = MatchThirdFormLeft((Compound)state[0x0], (Frame)arg, (Environment)state[0x1], (Globals)state[0x2]);
					break;
				// Labels 0xb and 0xc filter for the left and right arguments of form four.
				case 0xb:
					if (arg != Globals.FALSE)
					{
						rec = (Flowable)state[0x0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 0xc:
					if (arg != Globals.FALSE)
					{
						rec = (Flowable)state[0x0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 0xd:
					// After form four's left argument, match the single right argument.
					rec = MatchFourthFormRight((Compound)state[0x0], (Frame)arg, (Environment)state[0x1], (Globals)state[0x2]);
					break;
				// An unknown label yields null rather than an empty stream. Only the labels
				// created in this class reach here from its own continuations.
				default:
					rec = null;
					break;
			}
			return rec;
		}
		/// <summary>
		/// The catch-all matcher: it does not inspect expr and returns the given frame unchanged as
		/// a one-frame match.
		/// </summary>
		public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Form four checks the same functor as form two and is reached only after form two fails.
		/// </summary>
		public Flowable MatchFourthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not headed by z166783, and the
			// code treats that null as "no match".
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783);
			if (exp != null)
			{
				return MatchFourthFormArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Unlike forms one and three, there is no nested head here: the first argument becomes the
		/// left value directly. For example, z166783(p, q) binds m67124=p and then z167125=q. An
		/// empty argument list gives no match.
		/// </summary>
		public Flowable MatchFourthFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return FilterFourthFormLeft(BindFourthFormLeft(exp.car, cframe, env, globals), env, globals)
					.flatmap(new GenericInternalFunction(this, 0xd, new object[]{ exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument to remain. For z166783(p, q, r) the list here is (q r),
		/// its cdr is not nil, and the whole form fails.
		/// </summary>
		public Flowable MatchFourthFormRight(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return FilterFourthFormRight(BindFourthFormRight(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same filtering scheme as the left filter, applied to the right binding z167125.
		/// </summary>
		public Flowable FilterFourthFormRight(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable rec = null;
				// The test runs in env extended with the new frame, so the predicate sees the
				// binding just made. env itself is not changed for later steps.
				rec = TestFourthFormRight(env.adjoin((Frame)matchresult), globals);
				if (rec == KStream.theEmptyStream)
				{
					rec = KStream.theEmptyStream;
				}
				else
				{
					// A single result is decided immediately: a non-FALSE value keeps the frame,
					// and FALSE drops it.
					if (rec.isSingletonStream())
					{
						if (rec != Globals.FALSE)
						{
							rec = matchresult;
						}
						else
						{
							rec = KStream.theEmptyStream;
						}
					}
					else
					{
						// A stream with several results is filtered lazily through label 0xc. Each
						// non-FALSE element yields the frame once.
						rec = rec.flatmap(new GenericInternalFunction(this, 0xc, new object[]{ matchresult }));
					}
				}
				return rec;
			}
		}
		/// <summary>
		/// Evaluates m66744 on the list (z167125, z166745(m71362)). The second element is the value
		/// of z166745 applied to the one-element list (m71362).
		/// </summary>
		public Flowable TestFourthFormRight(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
				.cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable BindFourthFormRight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Adds z167125 to the frame built so far. The new frame is returned as a one-frame
			// match stream.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		///  Test the predicate on the results.
		/// </summary>
		public Flowable FilterFourthFormLeft(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty incoming match short-circuits, so the test is never evaluated for a failed
			// earlier step.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable rec = null;
				// The left test uses the left binding m67124 in place of z167125; everything else
				// matches TestFourthFormRight.
				rec = TestFourthFormLeft(env.adjoin((Frame)matchresult), globals);
				if (rec == KStream.theEmptyStream)
				{
					rec = KStream.theEmptyStream;
				}
				else
				{
					if (rec.isSingletonStream())
					{
						if (rec != Globals.FALSE)
						{
							rec = matchresult;
						}
						else
						{
							rec = KStream.theEmptyStream;
						}
					}
					else
					{
						// Label 0xb applies the per-result keep/drop rule described in call.
						rec = rec.flatmap(new GenericInternalFunction(this, 0xb, new object[]{ matchresult }));
					}
				}
				return rec;
			}
		}
		/// <summary>
		/// Same predicate as TestFourthFormRight, applied to m67124.
		/// </summary>
		public Flowable TestFourthFormLeft(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
				.cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable BindFourthFormLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The left argument is bound under m67124 on top of the frame passed in. In form four
			// that frame is the empty start frame.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Builds form three's result. The code matches RewriteFirstForm except for the outermost
		/// constant, m72316 here and z172289 there.
		/// </summary>
		public Flowable RewriteThirdForm(Environment env, Globals globals)
		{
			// Applies m66816 to (z166817) and forces every solution. The value is discarded, so
			// this call is made for its effect, and it must run before the returned expression is
			// built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.forceAllSolutions();
			// Likewise applies z171483 to the head's first argument (z166775), forces all
			// solutions, and discards the result.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.forceAllSolutions();
			// The result is m66766 applied to two arguments. The first is z166731 applied three
			// times in a row: first to (m66732(z166821()), m66822), then to that result with
			// z166823, then to that result with m72316. The second is m66768 applied to
			// (z166795(m67124), z166795(z167125)).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821)
				.apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822
				.cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823
				.cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72316
				.cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Checks the same functor as MatchFirstForm. This form is reached only when form one
		/// fails, for example when a test against m71306 rejected an argument.
		/// </summary>
		public Flowable MatchThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754);
			if (exp != null)
			{
				return MatchThirdFormArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must itself match the head pattern m66778(x, y). The remaining
		/// arguments continue through label 0xa once the head has bound.
		/// </summary>
		public Flowable MatchThirdFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchThirdFormHead(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction(this, 0xa, new object[]{ exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds and tests the left argument, then passes the rest of the list through label 9.
		/// </summary>
		public Flowable MatchThirdFormLeft(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return FilterThirdFormLeft(BindThirdFormLeft(exp.car, cframe, env, globals), env, globals)
					.flatmap(new GenericInternalFunction(this, 0x9, new object[]{ exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exactly one argument remains.
		/// </summary>
		public Flowable MatchThirdFormRight(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return FilterThirdFormRight(BindThirdFormRight(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Filters the right binding of form three; multiple results go through label 8.
		/// </summary>
		public Flowable FilterThirdFormRight(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable rec = null;
				// The frame seen here already holds the head bindings and the left binding,
				// together with z167125.
				rec = TestThirdFormRight(env.adjoin((Frame)matchresult), globals);
				if (rec == KStream.theEmptyStream)
				{
					rec = KStream.theEmptyStream;
				}
				else
				{
					if (rec.isSingletonStream())
					{
						if (rec != Globals.FALSE)
						{
							rec = matchresult;
						}
						else
						{
							rec = KStream.theEmptyStream;
						}
					}
					else
					{
						rec = rec.flatmap(new GenericInternalFunction(this, 0x8, new object[]{ matchresult }));
					}
				}
				return rec;
			}
		}
		/// <summary>
		/// Tests z167125 against z166745(m71362), the constant that separates form three from form
		/// one.
		/// </summary>
		public Flowable TestThirdFormRight(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
				.cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the right argument under z167125.
		/// </summary>
		public Flowable BindThirdFormRight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		///  Test the predicate on the results.
		/// </summary>
		public Flowable FilterThirdFormLeft(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty match from the left binding skips the test.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable rec = null;
				// Tests m67124 against z166745(m71362).
				rec = TestThirdFormLeft(env.adjoin((Frame)matchresult), globals);
				if (rec == KStream.theEmptyStream)
				{
					rec = KStream.theEmptyStream;
				}
				else
				{
					if (rec.isSingletonStream())
					{
						if (rec != Globals.FALSE)
						{
							rec = matchresult;
						}
						else
						{
							rec = KStream.theEmptyStream;
						}
					}
					else
					{
						// Several test results are resolved lazily through label 7.
						rec = rec.flatmap(new GenericInternalFunction(this, 0x7, new object[]{ matchresult }));
					}
				}
				return rec;
			}
		}
		/// <summary>
		/// Left-hand predicate for form three.
		/// </summary>
		public Flowable TestThirdFormLeft(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
				.cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the left argument under m67124 on top of the head bindings.
		/// </summary>
		public Flowable BindThirdFormLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Rejects any first argument that is not headed by m66778, returning the empty stream.
		/// </summary>
		public Flowable MatchThirdFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778);
			if (exp != null)
			{
				return BindThirdFormHead(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments in the head. For m66778(x, y) it binds z166775=x and
		/// z166751=y. For m66778(x) or m66778(x, y, z) it gives no match. The two reassignments of
		/// exp only step through the list.
		/// </summary>
		public Flowable BindThirdFormHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 0x2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Form two uses functor z166783 and, unlike forms one and three, has no nested head.
		/// </summary>
		public Flowable MatchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783);
			if (exp != null)
			{
				return MatchSecondFormArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds and tests the first argument as the left value, then continues through label 6.
		/// </summary>
		public Flowable MatchSecondFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return FilterSecondFormLeft(BindSecondFormLeft(exp.car, cframe, env, globals), env, globals)
					.flatmap(new GenericInternalFunction(this, 0x6, new object[]{ exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument must follow the left argument.
		/// </summary>
		public Flowable MatchSecondFormRight(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return FilterSecondFormRight(BindSecondFormRight(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Filters the right binding of form two through TestSecondFormRight, with label 5 for
		/// results that are not a singleton.
		/// </summary>
		public Flowable FilterSecondFormRight(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable rec = null;
				// The frame adjoined here carries both m67124 and z167125.
				rec = TestSecondFormRight(env.adjoin((Frame)matchresult), globals);
				if (rec == KStream.theEmptyStream)
				{
					rec = KStream.theEmptyStream;
				}
				else
				{
					if (rec.isSingletonStream())
					{
						if (rec != Globals.FALSE)
						{
							rec = matchresult;
						}
						else
						{
							rec = KStream.theEmptyStream;
						}
					}
					else
					{
						rec = rec.flatmap(new GenericInternalFunction(this, 0x5, new object[]{ matchresult }));
					}
				}
				return rec;
			}
		}
		/// <summary>
		/// Tests z167125 against z166745(m71306), the same constant form one uses.
		/// </summary>
		public Flowable TestSecondFormRight(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
				.cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the right argument under z167125.
		/// </summary>
		public Flowable BindSecondFormRight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		///  Test the predicate on the results.
		/// </summary>
		public Flowable FilterSecondFormLeft(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty left match is passed through without testing.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable rec = null;
				// Tests the left binding m67124 through TestSecondFormLeft.
				rec = TestSecondFormLeft(env.adjoin((Frame)matchresult), globals);
				if (rec == KStream.theEmptyStream)
				{
					rec = KStream.theEmptyStream;
				}
				else
				{
					if (rec.isSingletonStream())
					{
						if (rec != Globals.FALSE)
						{
							rec = matchresult;
						}
						else
						{
							rec = KStream.theEmptyStream;
						}
					}
					else
					{
						// Label 4 keeps the frame once for each non-FALSE test result.
						rec = rec.flatmap(new GenericInternalFunction(this, 0x4, new object[]{ matchresult }));
					}
				}
				return rec;
			}
		}
		/// <summary>
		/// Evaluates m66744 on (m67124, z166745(m71306)).
		/// </summary>
		public Flowable TestSecondFormLeft(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
				.cross(Compound.consFunc, 
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the first argument of form two under m67124.
		/// </summary>
		public Flowable BindSecondFormLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Builds form one's result in the same steps as RewriteThirdForm: two forced calls for
		/// their effects, then the nested m66766 expression. The outermost z166731 call takes
		/// z172289 as its constant.
		/// </summary>
		public Flowable RewriteFirstForm(Environment env, Globals globals)
		{
			// This forced call runs before the returned expression is built; its value is not
			// used.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.forceAllSolutions();
			// The last argument of the outermost z166731 is z172289; every other part of this
			// expression equals form three's.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821)
				.apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822
				.cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823
				.cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z172289
				.cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Form one, worked through: m66754(m66778(a, b), p, q) binds z166775=a and z166751=b, then
		/// m67124=p, then z167125=q. p and q must each pass the m71306 test, or the form fails and
		/// MatchCall tries form two.
		/// </summary>
		public Flowable MatchFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754);
			if (exp != null)
			{
				return MatchFirstFormArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the head first, then continues with the remaining arguments through label 3. An
		/// argument list with no elements gives no match.
		/// </summary>
		public Flowable MatchFirstFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFirstFormHead(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction(this, 0x3, new object[]{ exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The frame received here already holds the head bindings. The left argument is added and
		/// tested, and then label 2 continues with the rest.
		/// </summary>
		public Flowable MatchFirstFormLeft(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return FilterFirstFormLeft(BindFirstFormLeft(exp.car, cframe, env, globals), env, globals)
					.flatmap(new GenericInternalFunction(this, 0x2, new object[]{ exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Fails when nothing, or more than one argument, remains after the left argument.
		/// </summary>
		public Flowable MatchFirstFormRight(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return FilterFirstFormRight(BindFirstFormRight(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Last filter of form one. A frame that passes becomes the match MatchCall adjoins.
		/// </summary>
		public Flowable FilterFirstFormRight(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable rec = null;
				// The test sees all four bindings of form one.
				rec = TestFirstFormRight(env.adjoin((Frame)matchresult), globals);
				if (rec == KStream.theEmptyStream)
				{
					rec = KStream.theEmptyStream;
				}
				else
				{
					if (rec.isSingletonStream())
					{
						if (rec != Globals.FALSE)
						{
							rec = matchresult;
						}
						else
						{
							rec = KStream.theEmptyStream;
						}
					}
					else
					{
						// Label 1 keeps the frame for each passing result.
						rec = rec.flatmap(new GenericInternalFunction(this, 0x1, new object[]{ matchresult }));
					}
				}
				return rec;
			}
		}
		/// <summary>
		/// Evaluates m66744 on (z167125, z166745(m71306)).
		/// </summary>
		public Flowable TestFirstFormRight(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
				.cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the right argument under z167125 on the frame that passed the left test.
		/// </summary>
		public Flowable BindFirstFormRight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		///  Test the predicate on the results.
		/// </summary>
		public Flowable FilterFirstFormLeft(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty head match, for example a first argument with the wrong arity, stops here.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable rec = null;
				// Tests the left binding with the m71306 constant.
				rec = TestFirstFormLeft(env.adjoin((Frame)matchresult), globals);
				if (rec == KStream.theEmptyStream)
				{
					rec = KStream.theEmptyStream;
				}
				else
				{
					if (rec.isSingletonStream())
					{
						if (rec != Globals.FALSE)
						{
							rec = matchresult;
						}
						else
						{
							rec = KStream.theEmptyStream;
						}
					}
					else
					{
						// Label 0 keeps the frame for each passing result.
						rec = rec.flatmap(new GenericInternalFunction(this, 0x0, new object[]{ matchresult }));
					}
				}
				return rec;
			}
		}
		/// <summary>
		/// Left-hand predicate for form one.
		/// </summary>
		public Flowable TestFirstFormLeft(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
				.cross(Compound.consFunc, 
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the left argument under m67124 on top of z166775 and z166751.
		/// </summary>
		public Flowable BindFirstFormLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Form one's first argument must be headed by m66778, or the form fails.
		/// </summary>
		public Flowable MatchFirstFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778);
			if (exp != null)
			{
				return BindFirstFormHead(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-argument rule as BindThirdFormHead. z166775 is later passed to z171483 in
		/// RewriteFirstForm.
		/// </summary>
		public Flowable BindFirstFormHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 0x2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
