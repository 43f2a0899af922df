/*
 * Implements a callable closure that matches one argument expression against five alternative
 * patterns, tried in a fixed order, and runs the action of the first pattern that yields a binding
 * frame. apply binds the incoming arguments under z166705 with MUtils.mmpat, and m74876 reads the
 * head of that binding back and tries each top-level matcher in turn. Each matcher checks a
 * functor, then walks the argument list one element at a time, adding each element to a growing
 * Frame and filtering it with a guard built from procedures looked up in the environment. Every
 * step after the first runs as a flatmap continuation, so the numeric labels given to
 * GenericInternalFunction by the matchers must stay in step with the switch in call. Two
 * alternatives end by calling the procedure bound to m66784 with no arguments, two build a result
 * through nested procedure calls, and the last ignores the expression and returns Compound.nil.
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
	/// Closure atom whose only instance state is the environment handed to the base class; all
	/// matching state travels in Frame and Environment values and in the object arrays captured by
	/// continuations, so no per-call fields live on the instance.
	/// </summary>
	public class com_ms_dxmedia_Statics_radialGradientPolygon : ClosureAtom
	{
		/// <summary>
		/// Passes env to ClosureAtom; apply later uses it as the parent scope when binding the
		/// call's arguments.
		/// </summary>
		public com_ms_dxmedia_Statics_radialGradientPolygon(Environment env)
			: base(env)
		{
		}

		/// <summary>
		/// Binds args into an environment derived from the captured env and hands it to m74876,
		/// which returns the outcome of the first matching alternative, or Globals.FALSE when every
		/// alternative returns the empty stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			// mmpat attaches args under the key z166705, and m74876 reads that same key back, so
			// both places must name the same member.
			localEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			return m74876(localEnv, globals);
		}

		#region method
		/// <summary>
		/// Tries five alternatives strictly in order, and the first one whose matcher returns
		/// anything other than KStream.theEmptyStream wins. Order matters: alternatives one and
		/// three share the m66754 functor and the same five-argument shape and differ only in the
		/// guard on the last argument. Alternatives two and four do the same with z166783 and four
		/// arguments. Reordering the blocks can therefore change which action runs for an input
		/// that satisfies two guards.
		/// </summary>
		public Flowable m74876(Environment env, Globals globals)
		{
			// The bound value is treated as a stream and only its head is matched; any further
			// values it carries are not looked at here.
			Sexp exp = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705)).getHead();
			Flowable result = null;
			// Every alternative starts from an empty frame and returns a stream of frames, each
			// holding all the bindings collected along one successful path through the argument
			// list.
			Frame cframe = PairFrame.nil;
			// Alternative one: functor m66754 with exactly five arguments, the first of which must
			// itself be an m66778 compound of two elements. On success z174901 builds the result.
			if ((result = m74900(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the result stream is adjoined. When the guards produce
				// several solutions, the rest are dropped and the bindings of the first alone
				// drive the action.
				env = env.adjoin((Frame)result.getHead());
				return z174901(env, globals);
			}
			// Alternative two: functor z166783 with exactly four guarded arguments. A match calls
			// the procedure bound to m66784 with an empty argument list and returns whatever it
			// yields, ignoring the bindings except as the procedure's scope.
			if ((result = z174923(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784)).apply(Compound.nil, null, globals);
			}
			// Alternative three has the same shape as alternative one, but its last argument must
			// pass the m66744 test against z166745 of m67160 (m74942) instead of the z167177 test.
			// Its result comes from m74948.
			if ((result = z174947(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return m74948(env, globals);
			}
			// Alternative four has the same shape as alternative two, with its last argument
			// checked by z174965. Its action is identical to alternative two.
			if ((result = m74970(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784)).apply(Compound.nil, null, globals);
			}
			// z174971 ignores the expression and returns the frame it is given, so whether this
			// branch fires depends only on that frame, not on the input.
			if ((result = z174971(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			// Reached only when all five matchers, including the one above, returned the empty
			// stream.
			return Globals.FALSE;
		}
		#endregion

		#region subordinatesMethods
		#region method971
		/// <summary>
		/// Matcher that never inspects expr and binds nothing; it returns the incoming frame
		/// unchanged, which m74876 treats as a match whenever that frame is not the empty stream.
		/// </summary>
		public Flowable z174971(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		#endregion

		#region method970
		/// <summary>
		/// Top-level matcher for alternative four: checks the z166783 functor and then matches the
		/// argument list starting with z174969. A null from the functor check rejects this
		/// alternative with the empty stream.
		/// </summary>
		public Flowable m74970(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null on a mismatch. Otherwise its result is cast
			// to Compound and its cdr is taken as the argument list, so a non-null return must be
			// a Compound or the cast throws.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
			{
				return z174969(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method969
		/// <summary>
		/// First argument of alternative four: m74952 binds it to m67124 and m74954 filters it.
		/// Each surviving frame then continues with the remaining arguments through label 29
		/// (m74950). An empty argument list fails at once.
		/// </summary>
		public Flowable z174969(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = m74954(m74952(exp.car, cframe, env, globals), env, globals);
				// The continuation captures the rest of the list, env and globals in that order.
				// call unpacks them as state[0], state[1] and state[2] and receives the frame so
				// far as arg.
				return result.flatmap(new GenericInternalFunction(this, 29, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method950
		/// <summary>
		/// Second argument of alternative four: bound to z167125, filtered by z174959 with guard
		/// m74956, then label 28 continues with z174955.
		/// </summary>
		public Flowable m74950(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = z174959(z174957(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 28, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method955
		/// <summary>
		/// Third argument of alternative four: bound to m67126, filtered by m74964 with guard
		/// z174961, then label 27 continues with m74960.
		/// </summary>
		public Flowable z174955(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = m74964(m74962(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method960
		/// <summary>
		/// Final argument of alternative four: exactly one element must remain, so the whole list
		/// must hold exactly four. A fifth element fails here, and a missing one fails at an
		/// earlier nil check. The element is bound to z167421 and filtered by m74968.
		/// </summary>
		public Flowable m74960(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return m74968(m74966(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method968
		/// <summary>
		/// Turns guard z174965 into a frame filter. An empty guard stream drops the frame, and a
		/// single value keeps it unless that value is Globals.FALSE. A stream of several values is
		/// flatmapped through label 26, so the frame comes out once per non-FALSE value: two true
		/// values yield it twice, one true and one FALSE yield it once.
		/// </summary>
		public Flowable m74968(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			// The guard runs in env extended with every binding made so far on this path, so it
			// can read earlier arguments as well as the one just bound.
			tmpResult = z174965(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				// The identity test against Globals.FALSE is the only falsity check, so any other
				// single value, including an empty compound, keeps the frame.
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 26, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method965
		/// <summary>
		/// Guard for alternative four's last argument. It calls the procedure bound to m66744 with
		/// two arguments: the value bound to z167421, and the result of applying z166745 to the
		/// constant m67160. The returned stream is read as a truth value by m74968.
		/// </summary>
		public Flowable z174965(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method966
		/// <summary>
		/// Adds a binding of z167421 to the incoming frame and returns the extended frame as a
		/// one-frame match. The cast to Flowable throws InvalidCastException if the element is not
		/// a Flowable.
		/// </summary>
		public Flowable m74966(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method964
		/// <summary>
		/// Same three-way filter as m74968, applied to guard z174961; label 25 handles a guard that
		/// yields several values.
		/// </summary>
		public Flowable m74964(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			// The frame passed in already holds m67124, z167125 and m67126, because each step
			// extends the frame produced by the one before.
			tmpResult = z174961(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 25, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method961
		/// <summary>
		/// Guard for the m67126 argument. It applies m66744 to the value of m67126 and to the
		/// result of z166755 applied to two values: z166745 of the constant m71306, and the
		/// constant m392.
		/// </summary>
		public Flowable z174961(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166755)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method962
		/// <summary>
		/// Binds the third argument of alternative four to m67126 on top of the bindings made for
		/// the first two.
		/// </summary>
		public Flowable m74962(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method959
		/// <summary>
		/// Filter for the second argument of alternative four, using guard m74956; label 24 carries
		/// multi-valued guard results.
		/// </summary>
		public Flowable z174959(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = m74956(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 24, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method956
		/// <summary>
		/// Guard for the z167125 argument: m66744 applied to its value and to z166745 of the
		/// constant m72818. The first argument's guard uses the same constant, so both are tested
		/// against one value.
		/// </summary>
		public Flowable m74956(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method957
		/// <summary>
		/// Binds the second argument of alternative four to z167125.
		/// </summary>
		public Flowable z174957(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method954
		/// <summary>
		/// Filter for the first argument of alternative four, using guard z174951; label 23 carries
		/// multi-valued guard results.
		/// </summary>
		public Flowable m74954(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = z174951(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 23, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method951
		/// <summary>
		/// Guard for the m67124 argument: m66744 applied to its value and to z166745 of the
		/// constant m72818.
		/// </summary>
		public Flowable z174951(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method952
		/// <summary>
		/// Binds the first argument of alternative four to m67124 in a frame that starts empty,
		/// since m74876 passes PairFrame.nil.
		/// </summary>
		public Flowable m74952(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method948
		/// <summary>
		/// Action for alternative three. It first calls the procedures bound to m66816 (with
		/// z166817) and m66818 (with z166795 of z166775), forcing all solutions of each so that
		/// lazy streams run in full, and discards their results. Only then does it build the return
		/// value, so those two calls always happen before the result expression is evaluated.
		/// </summary>
		public Flowable m74948(Environment env, Globals globals)
		{
			(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z166819 receives two values. The first is z166731 of m66732(z166733) and z168873.
			// The second is m66766 of two values: a chain of three z166731 calls starting from
			// m66732(z166821()) and adding m66822, z166823 and z174949; and m66768 of z166795
			// applied to m67124, z167125, m67126 and z167421, in that order.
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168873).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z174949).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method947
		/// <summary>
		/// Top-level matcher for alternative three: checks the m66754 functor, then hands the
		/// argument list to m74946.
		/// </summary>
		public Flowable z174947(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
			{
				return m74946(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method946
		/// <summary>
		/// First argument of alternative three must match m74926, which binds its two inner
		/// elements instead of the argument itself. Each frame it yields continues with label 22
		/// (m74924).
		/// </summary>
		public Flowable m74946(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = m74926(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method924
		/// <summary>
		/// Second argument of alternative three: bound to m67124, filtered by z174931 with guard
		/// m74928, then label 21 continues with z174927.
		/// </summary>
		public Flowable m74924(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = z174931(z174929(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method927
		/// <summary>
		/// Third argument of alternative three: bound to z167125, filtered by m74936 with guard
		/// z174933, then label 20 continues with m74932.
		/// </summary>
		public Flowable z174927(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = m74936(m74934(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method932
		/// <summary>
		/// Fourth argument of alternative three: bound to m67126, filtered by z174941 with guard
		/// m74938, then label 19 continues with z174937.
		/// </summary>
		public Flowable m74932(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = z174941(z174939(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method937
		/// <summary>
		/// Fifth and final argument of alternative three: exactly one element must remain, giving
		/// five arguments in total. It is bound to z167421 and filtered by z174945.
		/// </summary>
		public Flowable z174937(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return z174945(z174943(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method945
		/// <summary>
		/// Filter for the last argument of alternative three, using guard m74942, with label 18 for
		/// a guard that yields several values. The frame kept here is the one m74876 adjoins.
		/// </summary>
		public Flowable z174945(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = m74942(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 18, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method942
		/// <summary>
		/// Guard for alternative three's last argument: m66744 applied to the value of z167421 and
		/// to z166745 of the constant m67160. This is the only guard that tells this alternative
		/// apart from alternative one.
		/// </summary>
		public Flowable m74942(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method943
		/// <summary>
		/// Binds the fifth argument of alternative three to z167421.
		/// </summary>
		public Flowable z174943(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method941
		/// <summary>
		/// Filter for the fourth argument of alternative three, using guard m74938; label 17
		/// carries multi-valued guard results.
		/// </summary>
		public Flowable z174941(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = m74938(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 17, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method938
		/// <summary>
		/// Guard for the m67126 argument of alternative three. It matches z174961: m66744 applied
		/// to the value and to z166755 of z166745(m71306) and m392.
		/// </summary>
		public Flowable m74938(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166755)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method939
		/// <summary>
		/// Binds the fourth argument of alternative three to m67126.
		/// </summary>
		public Flowable z174939(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method936
		/// <summary>
		/// Filter for the third argument of alternative three, using guard z174933; label 16
		/// carries multi-valued guard results.
		/// </summary>
		public Flowable m74936(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = z174933(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 16, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method933
		/// <summary>
		/// Guard for the z167125 argument of alternative three: m66744 applied to its value and to
		/// z166745 of m72818.
		/// </summary>
		public Flowable z174933(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method934
		/// <summary>
		/// Binds the third argument of alternative three to z167125.
		/// </summary>
		public Flowable m74934(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method931
		/// <summary>
		/// Filter for the second argument of alternative three, using guard m74928; label 15
		/// carries multi-valued guard results.
		/// </summary>
		public Flowable z174931(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = m74928(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 15, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method928
		/// <summary>
		/// Guard for the m67124 argument of alternative three: m66744 applied to its value and to
		/// z166745 of m72818.
		/// </summary>
		public Flowable m74928(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method929
		/// <summary>
		/// Binds the second argument of alternative three to m67124.
		/// </summary>
		public Flowable z174929(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method926
		/// <summary>
		/// Matches the nested first argument of alternative three: the element must pass the m66778
		/// functor check and then hold exactly two elements, checked by z174925.
		/// </summary>
		public Flowable m74926(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
			{
				return z174925(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method925
		/// <summary>
		/// Binds the two elements to z166775 and z166751 in order, with no guard on either. A list
		/// of any other length, for example three elements, fails with the empty stream.
		/// </summary>
		public Flowable z174925(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Checking the length first ensures the two car reads below stay within the list.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method923
		/// <summary>
		/// Top-level matcher for alternative two: checks the z166783 functor, then hands the
		/// argument list to m74922.
		/// </summary>
		public Flowable z174923(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
			{
				return m74922(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method922
		/// <summary>
		/// First argument of alternative two: bound to m67124, filtered by z174907 with guard
		/// m74904, then label 14 continues with z174903. An empty argument list fails.
		/// </summary>
		public Flowable m74922(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = z174907(z174905(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method903
		/// <summary>
		/// Second argument of alternative two: bound to z167125, filtered by m74912 with guard
		/// z174909, then label 13 continues with m74908.
		/// </summary>
		public Flowable z174903(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = m74912(m74910(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method908
		/// <summary>
		/// Third argument of alternative two: bound to m67126, filtered by z174917 with guard
		/// m74914, then label 12 continues with z174913.
		/// </summary>
		public Flowable m74908(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = z174917(z174915(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method913
		/// <summary>
		/// Fourth and final argument of alternative two: exactly one element must remain, giving
		/// four arguments in total. It is bound to z167421 and filtered by z174921.
		/// </summary>
		public Flowable z174913(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return z174921(z174919(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method921
		/// <summary>
		/// Filter for the last argument of alternative two, using guard m74918; label 11 carries
		/// multi-valued guard results.
		/// </summary>
		public Flowable z174921(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = m74918(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method918
		/// <summary>
		/// Guard for the last argument of alternatives one and two: m66744 applied to the value of
		/// z167421 and to the result of calling z167177 with no arguments. This no-argument call is
		/// what separates these alternatives from three and four, which compare against z166745 of
		/// m67160.
		/// </summary>
		public Flowable m74918(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method919
		/// <summary>
		/// Binds the fourth argument of alternative two to z167421.
		/// </summary>
		public Flowable z174919(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method917
		/// <summary>
		/// Filter for the third argument of alternative two, using guard m74914; label 10 carries
		/// multi-valued guard results.
		/// </summary>
		public Flowable z174917(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = m74914(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 10, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method914
		/// <summary>
		/// Guard for the m67126 argument of alternative two, built the same way as in the other
		/// alternatives: z166755 of z166745(m71306) and m392.
		/// </summary>
		public Flowable m74914(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166755)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method915
		/// <summary>
		/// Binds the third argument of alternative two to m67126.
		/// </summary>
		public Flowable z174915(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method912
		/// <summary>
		/// Filter for the second argument of alternative two, using guard z174909; label 9 carries
		/// multi-valued guard results.
		/// </summary>
		public Flowable m74912(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = z174909(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 9, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method909
		/// <summary>
		/// Guard for the z167125 argument of alternative two: m66744 applied to its value and to
		/// z166745 of m72818.
		/// </summary>
		public Flowable z174909(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method910
		/// <summary>
		/// Binds the second argument of alternative two to z167125.
		/// </summary>
		public Flowable m74910(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method907
		/// <summary>
		/// Filter for the first argument of alternative two, using guard m74904; label 8 carries
		/// multi-valued guard results.
		/// </summary>
		public Flowable z174907(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = m74904(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method904
		/// <summary>
		/// Guard for the m67124 argument of alternative two: m66744 applied to its value and to
		/// z166745 of m72818.
		/// </summary>
		public Flowable m74904(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method905
		/// <summary>
		/// Binds the first argument of alternative two to m67124.
		/// </summary>
		public Flowable z174905(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method901
		/// <summary>
		/// Action for alternative one. Like m74948, it forces two calls for their effects before
		/// building the result. The second call reads z166775, which only the nested first-argument
		/// match (m74878) binds, so this action depends on that match having run.
		/// </summary>
		public Flowable z174901(Environment env, Globals globals)
		{
			(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Same nesting as the return in m74948, differing only in the constant m74902 where
			// that method uses z174949.
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168873).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m74902).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method900
		/// <summary>
		/// Top-level matcher for alternative one: checks the m66754 functor, then hands the
		/// argument list to z174899.
		/// </summary>
		public Flowable m74900(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
			{
				return z174899(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method899
		/// <summary>
		/// First argument of alternative one must match z174879, which binds two inner elements.
		/// Each frame it yields continues with label 7 (z174877). An empty argument list fails.
		/// </summary>
		public Flowable z174899(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = z174879(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method877
		/// <summary>
		/// Second argument of alternative one: bound to m67124, filtered by m74884 with guard
		/// z174881, then label 6 continues with m74880.
		/// </summary>
		public Flowable z174877(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = m74884(m74882(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method880
		/// <summary>
		/// Third argument of alternative one: bound to z167125, filtered by z174889 with guard
		/// m74886, then label 5 continues with z174885.
		/// </summary>
		public Flowable m74880(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = z174889(z174887(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method885
		/// <summary>
		/// Fourth argument of alternative one: bound to m67126, filtered by m74894 with guard
		/// z174891, then label 4 continues with m74890.
		/// </summary>
		public Flowable z174885(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = m74894(m74892(exp.car, cframe, env, globals), env, globals);
				return result.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method890
		/// <summary>
		/// Fifth and final argument of alternative one: exactly one element must remain, giving
		/// five arguments in total. It is bound to z167421 and filtered by m74898.
		/// </summary>
		public Flowable m74890(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return m74898(m74896(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method898
		/// <summary>
		/// Filter for the last argument of alternative one, using guard z174895; label 3 carries
		/// multi-valued guard results.
		/// </summary>
		public Flowable m74898(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = z174895(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method895
		/// <summary>
		/// Same test as m74918: z167421 compared through m66744 with the result of calling z167177
		/// with no arguments.
		/// </summary>
		public Flowable z174895(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method896
		/// <summary>
		/// Binds the fifth argument of alternative one to z167421.
		/// </summary>
		public Flowable m74896(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method894
		/// <summary>
		/// Filter for the fourth argument of alternative one, using guard z174891; label 2 carries
		/// multi-valued guard results.
		/// </summary>
		public Flowable m74894(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = z174891(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method891
		/// <summary>
		/// Guard for the m67126 argument of alternative one: m66744 applied to its value and to
		/// z166755 of z166745(m71306) and m392.
		/// </summary>
		public Flowable z174891(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166755)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method892
		/// <summary>
		/// Binds the fourth argument of alternative one to m67126.
		/// </summary>
		public Flowable m74892(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method889
		/// <summary>
		/// Filter for the third argument of alternative one, using guard m74886; label 1 carries
		/// multi-valued guard results.
		/// </summary>
		public Flowable z174889(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = m74886(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method886
		/// <summary>
		/// Guard for the z167125 argument of alternative one: m66744 applied to its value and to
		/// z166745 of m72818.
		/// </summary>
		public Flowable m74886(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method887
		/// <summary>
		/// Binds the third argument of alternative one to z167125.
		/// </summary>
		public Flowable z174887(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method884
		/// <summary>
		/// Filter for the second argument of alternative one, using guard z174881; label 0 carries
		/// multi-valued guard results.
		/// </summary>
		public Flowable m74884(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpResult = null;
			tmpResult = z174881(env.adjoin((Frame)matchresult), globals);
			if (tmpResult == KStream.theEmptyStream)
			{
				tmpResult = KStream.theEmptyStream;
			}
			else if (tmpResult.isSingletonStream())
			{
				if (tmpResult != Globals.FALSE)
				{
					tmpResult = matchresult;
				}
				else
				{
					tmpResult = KStream.theEmptyStream;
				}
			}
			else
			{
				tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			}
			return tmpResult;
		}
		#endregion

		#region method881
		/// <summary>
		/// Guard for the m67124 argument of alternative one: m66744 applied to its value and to
		/// z166745 of m72818.
		/// </summary>
		public Flowable z174881(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion

		#region method882
		/// <summary>
		/// Binds the second argument of alternative one to m67124, on top of the z166775 and
		/// z166751 bindings from the first argument.
		/// </summary>
		public Flowable m74882(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
			return cframe;
		}
		#endregion

		#region method879
		/// <summary>
		/// Matches the nested first argument of alternative one: the m66778 functor check, then
		/// exactly two elements through m74878. A failed check returns the empty stream.
		/// </summary>
		public Flowable z174879(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
			{
				return m74878(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		#endregion

		#region method878
		/// <summary>
		/// Binds the two elements to z166775 and z166751 in order, with no guard. Any other length
		/// fails, so for example a one-element compound rejects the whole of alternative one.
		/// </summary>
		public Flowable m74878(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
		#endregion

		/// <summary>
		/// Continuation entry point called by flatmap. label selects the step to resume, state
		/// holds what the creating method captured, and arg is one value from the stream being
		/// flatmapped.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// These sixteen labels come from the guard filters, four per alternative. state[0]
				// is the frame under test and arg is one guard value; a value other than
				// Globals.FALSE re-emits the frame.
				case 0:
				case 1:
				case 2:
				case 3:
				case 8:
				case 9:
				case 10:
				case 11:
				case 15:
				case 16:
				case 17:
				case 18:
				case 23:
				case 24:
				case 25:
				case 26:
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						// Returning directly bypasses the break, and the empty stream marks this
						// guard value as a failure for the frame.
						return KStream.theEmptyStream;
					}
					break;
				// The remaining labels resume an argument-list match. state holds the rest of the
				// list, env and globals, and arg is the frame built so far, which becomes the next
				// step's cframe. Labels 7 down to 4 walk alternative one from its second to its
				// fifth argument.
				case 4:
					result = m74890((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = z174885((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					result = m74880((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					result = z174877((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Labels 14 down to 12 walk alternative two from its second to its fourth
				// argument.
				case 12:
					result = z174913((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 13:
					result = m74908((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					result = z174903((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Labels 22 down to 19 walk alternative three from its second to its fifth
				// argument.
				case 19:
					result = z174937((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 20:
					result = m74932((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21:
					result = z174927((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 22:
					result = m74924((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Labels 29 down to 27 walk alternative four from its second to its fourth
				// argument.
				case 27:
					result = m74960((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 28:
					result = z174955((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 29:
					result = m74950((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			// A label outside the cases above leaves result null.
			return result;
		}
	}
}
