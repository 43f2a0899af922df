/*
 * Matches one argument expression against five ordered patterns and returns the first matching
 * pattern's result, or Globals.FALSE if none match. apply binds the call's arguments in a new
 * environment, and m9088 reads the first element of that binding and tries each pattern. A pattern
 * method returns a stream of binding frames, which is empty on failure. Matching checks the
 * functor, binds argument positions one at a time and runs a guard procedure against each bound
 * value. The steps after each partial match are resumed through numbered labels that call()
 * dispatches.
 */
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator.primitives;
	using Zenletia.Kablok.Runtime.matcher;
	
	/// <summary>
	/// A closure whose body is this match cascade; the environment it closes over comes from the
	/// constructor and is used by apply as the parent for argument binding.
	/// </summary>
	public class com_ms_awt_MenuX_CheckMenuItem : ClosureAtom
	{
		/// <summary>
		/// The captured environment is kept by the base class; apply reads it through the inherited
		/// env field.
		/// </summary>
		public  com_ms_awt_MenuX_CheckMenuItem (Environment env) : base(env)
		{
		}
		/// <summary>
		/// Binds the incoming arguments to xxxx.m8534 in a fresh environment, then hands
		/// that environment to the pattern cascade.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment menv;
			
			// Binding is done by MUtils.mmpat over the closure's captured env, so names resolved
			// later in the cascade can come from either the argument frame or that enclosing
			// scope.
			menv = (Environment) MUtils.mmpat (xxxx.m8534, (Sexp) args, (Environment) env);
			
			return m9088 ((Environment) menv, (Globals) globals);
		}
		/// <summary>
		/// Tries the patterns in order, and the order is significant. Patterns 1 and 3 share the
		/// functor xxxx.z18941, and patterns 2 and 4 share xxxx.z18967. They
		/// differ only in the guard on their middle argument, so an expression that passes both
		/// guards takes the earlier branch's result.
		/// </summary>
		public Flowable m9088 (Environment env, Globals globals)
		{
			Flowable matchresult;
			Environment cenv;
			Frame crule;
			
			// Only the head of the value bound to xxxx.m8534 is matched, so any later elements of
			// that stream are ignored here.
			Sexp fex = (Sexp) ((Environment) env).lookupVariable (xxxx.m8534).getHead ();
			
			matchresult = null;
			{
				cenv = env;
				// Each pattern starts from an empty frame, so bindings from an earlier, failed
				// pattern never leak into the next one.
				crule = PairFrame.nil;
				// A pattern can yield several frames, but only the first frame, from getHead, is
				// adjoined; any others are dropped once a branch is taken.
				if ((matchresult = m9104 ((Sexp) fex, (Frame) crule, (Environment) cenv, (Globals) globals)) != KStream.theEmptyStream)  {
					cenv = (Environment) ((Environment) cenv.adjoin ((Frame) ((object) matchresult.getHead ())));
					// The result is whatever value xxxx.m8650 has in the environment
					// extended with the match bindings.
					return (Flowable) ((Environment) cenv).lookupVariable (xxxx.m8650);
				}
				else if ((matchresult = z19115 ((Sexp) fex, (Frame) crule, (Environment) cenv, (Globals) globals)) != KStream.theEmptyStream)  {
					// On the second pattern the result is computed, not looked up: the value of
					// xxxx.m8968 in the extended environment is called with an empty argument
					// list.
					cenv = (Environment) ((Environment) cenv.adjoin ((Frame) ((object) matchresult.getHead ())));
					return (Flowable) ((Environment) cenv).lookupVariable (xxxx.m8968).apply ((Compound) Compound.nil, (Flowable) ((Flowable) null), (Globals) globals);
				}
				else if ((matchresult = m9130 ((Sexp) fex, (Frame) crule, (Environment) cenv, (Globals) globals)) != KStream.theEmptyStream)  {
					// The third pattern only runs if the first failed, so it catches expressions
					// whose middle argument fails the first guard but passes the xxxx.m9120-based
					// one.
					cenv = (Environment) ((Environment) cenv.adjoin ((Frame) ((object) matchresult.getHead ())));
					return (Flowable) ((Environment) cenv).lookupVariable (xxxx.m8650);
				}
				else if ((matchresult = z19141 ((Sexp) fex, (Frame) crule, (Environment) cenv, (Globals) globals)) != KStream.theEmptyStream)  {
					// Same zero-argument call as the second branch, reached only when the second
					// pattern's first-argument guard failed and the xxxx.m9120-based guard passed.
					cenv = (Environment) ((Environment) cenv.adjoin ((Frame) ((object) matchresult.getHead ())));
					return (Flowable) ((Environment) cenv).lookupVariable (xxxx.m8968).apply ((Compound) Compound.nil, (Flowable) ((Flowable) null), (Globals) globals);
				}
				else if ((matchresult = m9142 ((Sexp) fex, (Frame) PairFrame.nil, (Environment) cenv, (Globals) globals)) != KStream.theEmptyStream)  {
					cenv = (Environment) ((Environment) cenv.adjoin ((Frame) ((object) matchresult.getHead ())));
					return Compound.nil;
				}
				else return (Flowable) Globals.FALSE;
			}
		}
		/// <summary>
		/// Catch-all matcher: it inspects nothing and hands back cframe unchanged.
		/// </summary>
		public Flowable m9142 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Frame) ((Frame) cframe);
		}
		/// <summary>
		/// Fourth pattern: functor xxxx.z18967 followed by exactly two arguments, with the first
		/// checked by the xxxx.m9120-based guard (m9132).
		/// </summary>
		public Flowable z19141 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the head is not xxxx.z18967, which this
			// method turns into the empty stream.
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression ((Sexp) exp, (Sexp) xxxx.z18967)) != null)
			{
				
				return m9140 ((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first argument to xxxx.z18975, filters through guard m9132, then continues
		/// with the remaining arguments at label 13.
		/// </summary>
		public Flowable m9140 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				
				// The rest of the list, the environment and the globals are captured in the state
				// array because flatmap resumes later, through call(), once for each surviving
				// frame.
				return z19135 (z19133 ((Sexp) exp.car, (Frame) cframe, (Environment) env, (Globals) globals), (Environment) env, (Globals) globals).flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 13, (object[]) new object [] {exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Final step of pattern four: exactly one argument must remain. For (f a) the car a is
		/// bound; for (f a b) or (f) the result is empty.
		/// </summary>
		public Flowable z19131 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
				{
					
					// The last argument is bound to xxxx.m8976 and must pass guard m9136 before
					// the frame is returned.
					return z19139 (z19137 ((Sexp) exp.car, (Frame) cframe, (Environment) env, (Globals) globals), (Environment) env, (Globals) globals);
				}
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter shared in shape with the other filters: it evaluates the guard in the
		/// environment extended by the frame and keeps or drops that frame based on the result.
		/// </summary>
		public Flowable z19139 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult;
				
				// Empty guard output rejects the frame, a single non-FALSE value keeps it, and a
				// single FALSE drops it. For a multi-valued result such as (T, FALSE, T), label 12
				// keeps the frame once for each non-FALSE element, here twice.
				if ((cresult = (Flowable) m9136 ((Environment) env.adjoin ((Frame) matchresult), (Globals) globals)) == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream ())
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				else
					cresult = (cresult.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 12, (object[]) new object [] {matchresult})));
				return cresult;
			}
		}
		/// <summary>
		/// Guard for the last argument: calls the procedure bound to xxxx.z19093 on a two-element
		/// list of the value bound to xxxx.m8976 and the result of calling xxxx.m9094 with no
		/// arguments.
		/// </summary>
		public Flowable m9136 (Environment env, Globals globals)
		{
			// The nested cross calls with Compound.consFunc build the argument list right to left:
			// first (m9094-result), then (m8976-value m9094-result).
			return (Flowable) ((Environment) env).lookupVariable (xxxx.z19093).apply ((Compound) ((Environment) env).lookupVariable (xxxx.m8976).cross ((InternalFunction) Compound.consFunc, (Flowable) ((Environment) env).lookupVariable (xxxx.m9094).apply ((Compound) Compound.nil, (Flowable) ((Flowable) null), (Globals) globals).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) ((Flowable) null), (Globals) globals);
		}
		/// <summary>
		/// Records the candidate first argument under xxxx.m8976 so the guard can read it from the
		/// adjoined environment.
		/// </summary>
		public Flowable z19137 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) ((Frame) ((Frame) cframe.addBinding (new Binding ((Symbol) xxxx.m8976, (Flowable) ((Flowable) exp)))));
			
			return (Frame) cframe;
		}
		/// <summary>
		/// Filter for the xxxx.m9120-based guard on the first argument of pattern four; label 11
		/// performs the keep-or-drop step for multi-valued results.
		/// </summary>
		public Flowable z19135 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult;
				
				if ((cresult = (Flowable) m9132 ((Environment) env.adjoin ((Frame) matchresult), (Globals) globals)) == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream ())
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				else
					cresult = (cresult.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 11, (object[]) new object [] {matchresult})));
				return cresult;
			}
		}
		/// <summary>
		/// Differs from the plain guards in its second operand: xxxx.m9120 is called with a
		/// one-element list holding xxxxx.z12455, and z19093 then compares the bound xxxx.z18975
		/// value against that result.
		/// </summary>
		public Flowable m9132 (Environment env, Globals globals)
		{
			return (Flowable) ((Environment) env).lookupVariable (xxxx.z19093).apply ((Compound) ((Environment) env).lookupVariable (xxxx.z18975).cross ((InternalFunction) Compound.consFunc, (Flowable) ((Environment) env).lookupVariable (xxxx.m9120).apply ((Compound) ((Sexp) xxxxx.z12455).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) ((Flowable) null), (Globals) globals).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) ((Flowable) null), (Globals) globals);
		}
		/// <summary>
		/// Binds the first argument of pattern four to xxxx.z18975, the name that guard m9132
		/// reads.
		/// </summary>
		public Flowable z19133 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) ((Frame) ((Frame) cframe.addBinding (new Binding ((Symbol) xxxx.z18975, (Flowable) ((Flowable) exp)))));
			
			return (Frame) cframe;
		}
		/// <summary>
		/// Third pattern: functor xxxx.z18941 with three arguments, using the xxxx.m9120-based
		/// guard on the middle one.
		/// </summary>
		public Flowable m9130 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression ((Sexp) exp, (Sexp) xxxx.z18941)) != null)
			{
				
				return z19129 ((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must itself be an xxxx.z18549 term (m9118). Each frame that results
		/// is passed to label 10 to match the remaining two arguments.
		/// </summary>
		public Flowable z19129 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				
				// No guard here: the structural match of the first argument already produced its
				// bindings for xxxx.z18545 and xxxx.m8546.
				return m9118 ((Sexp) exp.car, (Frame) cframe, (Environment) env, (Globals) globals).flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 10, (object[]) new object [] {exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Middle argument of pattern three: bound to xxxx.z18975, filtered by m9124, then label 9
		/// matches the last argument.
		/// </summary>
		public Flowable m9116 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				
				// Because flatmap runs the continuation once for each surviving frame, a guard
				// that keeps a frame twice also doubles the frames that reach the last-argument
				// step.
				return m9124 (m9122 ((Sexp) exp.car, (Frame) cframe, (Environment) env, (Globals) globals), (Environment) env, (Globals) globals).flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 9, (object[]) new object [] {exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument left, so pattern three matches only terms with exactly
		/// three arguments.
		/// </summary>
		public Flowable z19119 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
				{
					
					// The last argument is bound to xxxx.m8976 and checked with the same
					// xxxx.m9094-based guard used by pattern one.
					return m9128 (m9126 ((Sexp) exp.car, (Frame) cframe, (Environment) env, (Globals) globals), (Environment) env, (Globals) globals);
				}
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for the last-argument guard of pattern three; label 8 handles multi-valued guard
		/// output.
		/// </summary>
		public Flowable m9128 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult;
				
				if ((cresult = (Flowable) z19125 ((Environment) env.adjoin ((Frame) matchresult), (Globals) globals)) == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream ())
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				else
					cresult = (cresult.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 8, (object[]) new object [] {matchresult})));
				return cresult;
			}
		}
		/// <summary>
		/// Same computation as z19099 and m9110: z19093 applied to the xxxx.m8976 value and the
		/// zero-argument result of xxxx.m9094.
		/// </summary>
		public Flowable z19125 (Environment env, Globals globals)
		{
			return (Flowable) ((Environment) env).lookupVariable (xxxx.z19093).apply ((Compound) ((Environment) env).lookupVariable (xxxx.m8976).cross ((InternalFunction) Compound.consFunc, (Flowable) ((Environment) env).lookupVariable (xxxx.m9094).apply ((Compound) Compound.nil, (Flowable) ((Flowable) null), (Globals) globals).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) ((Flowable) null), (Globals) globals);
		}
		/// <summary>
		/// Binds the last argument of pattern three under xxxx.m8976.
		/// </summary>
		public Flowable m9126 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) ((Frame) ((Frame) cframe.addBinding (new Binding ((Symbol) xxxx.m8976, (Flowable) ((Flowable) exp)))));
			
			return (Frame) cframe;
		}
		/// <summary>
		/// Filter for the middle-argument guard of pattern three. A FALSE result from z19121 sends
		/// the cascade on toward patterns four and five.
		/// </summary>
		public Flowable m9124 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult;
				
				if ((cresult = (Flowable) z19121 ((Environment) env.adjoin ((Frame) matchresult), (Globals) globals)) == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream ())
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				else
					cresult = (cresult.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 7, (object[]) new object [] {matchresult})));
				return cresult;
			}
		}
		/// <summary>
		/// Middle-argument guard of pattern three: the bound xxxx.z18975 value is tested against
		/// the result of calling xxxx.m9120 on a list holding xxxxx.z12455.
		/// </summary>
		public Flowable z19121 (Environment env, Globals globals)
		{
			return (Flowable) ((Environment) env).lookupVariable (xxxx.z19093).apply ((Compound) ((Environment) env).lookupVariable (xxxx.z18975).cross ((InternalFunction) Compound.consFunc, (Flowable) ((Environment) env).lookupVariable (xxxx.m9120).apply ((Compound) ((Sexp) xxxxx.z12455).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) ((Flowable) null), (Globals) globals).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) ((Flowable) null), (Globals) globals);
		}
		/// <summary>
		/// Binds the middle argument of pattern three under xxxx.z18975.
		/// </summary>
		public Flowable m9122 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) ((Frame) ((Frame) cframe.addBinding (new Binding ((Symbol) xxxx.z18975, (Flowable) ((Flowable) exp)))));
			
			return (Frame) cframe;
		}
		/// <summary>
		/// Structural sub-match for pattern three's first argument: it must have head xxxx.z18549.
		/// </summary>
		public Flowable m9118 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression ((Sexp) exp, (Sexp) xxxx.z18549)) != null)
			{
				
				return z19117 ((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only exactly two arguments: (z18549 a b) binds xxxx.z18545 to a and xxxx.m8546
		/// to b, while one or three arguments give the empty stream.
		/// </summary>
		public Flowable z19117 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length() is checked before any car or cdr access, which keeps the two field reads
			// below within the list.
			if (exp.Length () == 2)
			{
				
				cframe = (Frame) ((Frame) ((Frame) cframe.addBinding (new Binding ((Symbol) xxxx.z18545, (Flowable) ((Flowable) ((Compound) exp).car)))));
				
				exp = (Compound) ((Compound) ((Compound) exp).cdr);
				
				cframe = (Frame) ((Frame) ((Frame) cframe.addBinding (new Binding ((Symbol) xxxx.m8546, (Flowable) ((Flowable) ((Compound) exp).car)))));
				
				exp = (Compound) ((Compound) ((Compound) exp).cdr);
				
				return (Frame) cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second pattern: functor xxxx.z18967 with exactly two arguments, with the first checked
		/// by the xxxx.m9094-based guard m9106.
		/// </summary>
		public Flowable z19115 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression ((Sexp) exp, (Sexp) xxxx.z18967)) != null)
			{
				
				return m9114 ((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first argument to xxxx.z18975, filters through z19109, then resumes at label 6
		/// for the last argument.
		/// </summary>
		public Flowable m9114 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				
				return z19109 (z19107 ((Sexp) exp.car, (Frame) cframe, (Environment) env, (Globals) globals), (Environment) env, (Globals) globals).flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 6, (object[]) new object [] {exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Last step of pattern two; any count other than one remaining argument fails the pattern.
		/// </summary>
		public Flowable z19105 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
				{
					
					return z19113 (z19111 ((Sexp) exp.car, (Frame) cframe, (Environment) env, (Globals) globals), (Environment) env, (Globals) globals);
				}
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for the last-argument guard of pattern two; label 5 keeps the frame for each
		/// non-FALSE value.
		/// </summary>
		public Flowable z19113 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult;
				
				if ((cresult = (Flowable) m9110 ((Environment) env.adjoin ((Frame) matchresult), (Globals) globals)) == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream ())
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				else
					cresult = (cresult.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 5, (object[]) new object [] {matchresult})));
				return cresult;
			}
		}
		/// <summary>
		/// The guard shared by the last argument of all four patterns, here applied to pattern
		/// two's xxxx.m8976 binding.
		/// </summary>
		public Flowable m9110 (Environment env, Globals globals)
		{
			return (Flowable) ((Environment) env).lookupVariable (xxxx.z19093).apply ((Compound) ((Environment) env).lookupVariable (xxxx.m8976).cross ((InternalFunction) Compound.consFunc, (Flowable) ((Environment) env).lookupVariable (xxxx.m9094).apply ((Compound) Compound.nil, (Flowable) ((Flowable) null), (Globals) globals).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) ((Flowable) null), (Globals) globals);
		}
		/// <summary>
		/// Binds pattern two's last argument under xxxx.m8976.
		/// </summary>
		public Flowable z19111 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) ((Frame) ((Frame) cframe.addBinding (new Binding ((Symbol) xxxx.m8976, (Flowable) ((Flowable) exp)))));
			
			return (Frame) cframe;
		}
		/// <summary>
		/// Filter for the first-argument guard of pattern two. Rejection here lets pattern three
		/// and then pattern four try the same expression.
		/// </summary>
		public Flowable z19109 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult;
				
				if ((cresult = (Flowable) m9106 ((Environment) env.adjoin ((Frame) matchresult), (Globals) globals)) == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream ())
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				else
					cresult = (cresult.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 4, (object[]) new object [] {matchresult})));
				return cresult;
			}
		}
		/// <summary>
		/// Tests the bound xxxx.z18975 value against the zero-argument result of xxxx.m9094, the
		/// counterpart of m9132 in pattern four.
		/// </summary>
		public Flowable m9106 (Environment env, Globals globals)
		{
			return (Flowable) ((Environment) env).lookupVariable (xxxx.z19093).apply ((Compound) ((Environment) env).lookupVariable (xxxx.z18975).cross ((InternalFunction) Compound.consFunc, (Flowable) ((Environment) env).lookupVariable (xxxx.m9094).apply ((Compound) Compound.nil, (Flowable) ((Flowable) null), (Globals) globals).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) ((Flowable) null), (Globals) globals);
		}
		/// <summary>
		/// Binds pattern two's first argument under xxxx.z18975.
		/// </summary>
		public Flowable z19107 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) ((Frame) ((Frame) cframe.addBinding (new Binding ((Symbol) xxxx.z18975, (Flowable) ((Flowable) exp)))));
			
			return (Frame) cframe;
		}
		/// <summary>
		/// First pattern: functor xxxx.z18941 with three arguments, the first an xxxx.z18549 pair
		/// and the middle one checked by the xxxx.m9094-based guard.
		/// </summary>
		public Flowable m9104 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression ((Sexp) exp, (Sexp) xxxx.z18941)) != null)
			{
				
				return z19103 ((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument structurally through z19091, then resumes at label 3 for the
		/// rest.
		/// </summary>
		public Flowable z19103 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				
				return z19091 ((Sexp) exp.car, (Frame) cframe, (Environment) env, (Globals) globals).flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 3, (object[]) new object [] {exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Middle argument of pattern one: bound to xxxx.z18975, filtered by m9098, then label 2
		/// handles the last argument.
		/// </summary>
		public Flowable z19089 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				
				// The filter runs before flatmap, so frames whose middle argument fails never
				// reach the last-argument step.
				return m9098 (m9096 ((Sexp) exp.car, (Frame) cframe, (Environment) env, (Globals) globals), (Environment) env, (Globals) globals).flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 2, (object[]) new object [] {exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument left, so pattern one also rejects terms with more or fewer
		/// than three arguments.
		/// </summary>
		public Flowable m9092 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
				{
					
					return m9102 (m9100 ((Sexp) exp.car, (Frame) cframe, (Environment) env, (Globals) globals), (Environment) env, (Globals) globals);
				}
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for the last-argument guard of pattern one; label 1 handles multi-valued guard
		/// output.
		/// </summary>
		public Flowable m9102 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult;
				
				if ((cresult = (Flowable) z19099 ((Environment) env.adjoin ((Frame) matchresult), (Globals) globals)) == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream ())
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				else
					cresult = (cresult.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 1, (object[]) new object [] {matchresult})));
				return cresult;
			}
		}
		/// <summary>
		/// Last-argument guard of pattern one: z19093 applied to the xxxx.m8976 value and the
		/// result of xxxx.m9094.
		/// </summary>
		public Flowable z19099 (Environment env, Globals globals)
		{
			return (Flowable) ((Environment) env).lookupVariable (xxxx.z19093).apply ((Compound) ((Environment) env).lookupVariable (xxxx.m8976).cross ((InternalFunction) Compound.consFunc, (Flowable) ((Environment) env).lookupVariable (xxxx.m9094).apply ((Compound) Compound.nil, (Flowable) ((Flowable) null), (Globals) globals).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) ((Flowable) null), (Globals) globals);
		}
		/// <summary>
		/// Binds pattern one's last argument under xxxx.m8976.
		/// </summary>
		public Flowable m9100 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) ((Frame) ((Frame) cframe.addBinding (new Binding ((Symbol) xxxx.m8976, (Flowable) ((Flowable) exp)))));
			
			return (Frame) cframe;
		}
		/// <summary>
		/// Filter for the middle-argument guard of pattern one; label 0 handles multi-valued
		/// output.
		/// </summary>
		public Flowable m9098 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult;
				
				if ((cresult = (Flowable) z19095 ((Environment) env.adjoin ((Frame) matchresult), (Globals) globals)) == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream ())
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				else
					cresult = (cresult.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this, 0, (object[]) new object [] {matchresult})));
				return cresult;
			}
		}
		/// <summary>
		/// Middle-argument guard of pattern one; z19121 in pattern three differs from it only by
		/// using the xxxx.m9120 call instead.
		/// </summary>
		public Flowable z19095 (Environment env, Globals globals)
		{
			return (Flowable) ((Environment) env).lookupVariable (xxxx.z19093).apply ((Compound) ((Environment) env).lookupVariable (xxxx.z18975).cross ((InternalFunction) Compound.consFunc, (Flowable) ((Environment) env).lookupVariable (xxxx.m9094).apply ((Compound) Compound.nil, (Flowable) ((Flowable) null), (Globals) globals).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) ((Flowable) null), (Globals) globals);
		}
		/// <summary>
		/// Binds pattern one's middle argument under xxxx.z18975.
		/// </summary>
		public Flowable m9096 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) ((Frame) ((Frame) cframe.addBinding (new Binding ((Symbol) xxxx.z18975, (Flowable) ((Flowable) exp)))));
			
			return (Frame) cframe;
		}
		/// <summary>
		/// Same head check on xxxx.z18549 as m9118, used for pattern one's first argument.
		/// </summary>
		public Flowable z19091 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression ((Sexp) exp, (Sexp) xxxx.z18549)) != null)
			{
				
				return m9090 ((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same rule as z19117: only a two-argument xxxx.z18549 term matches, with its arguments
		/// bound to xxxx.z18545 and xxxx.m8546.
		/// </summary>
		public Flowable m9090 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length () == 2)
			{
				
				cframe = (Frame) ((Frame) ((Frame) cframe.addBinding (new Binding ((Symbol) xxxx.z18545, (Flowable) ((Flowable) ((Compound) exp).car)))));
				
				exp = (Compound) ((Compound) ((Compound) exp).cdr);
				
				cframe = (Frame) ((Frame) ((Frame) cframe.addBinding (new Binding ((Symbol) xxxx.m8546, (Flowable) ((Flowable) ((Compound) exp).car)))));
				
				exp = (Compound) ((Compound) ((Compound) exp).cdr);
				
				return (Frame) cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes a deferred step by label. arg is one element of the stream being flatmapped, and
		/// state holds what the scheduling method captured.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			
			switch (label)
			{
				// Labels 0, 1, 4, 5, 7, 8, 11 and 12 are guard keep-or-drop steps: state[0] is the
				// candidate frame, returned for a non-FALSE guard value and replaced by the empty
				// stream for FALSE.
				case 0: 
				{
					
					if (arg != Globals.FALSE)
						ret = (Flowable) ((Flowable) state[0]);
					else
					{
						
						return KStream.theEmptyStream;
					}
					break;
				}
				
				case 1: 
				{
					
					if (arg != Globals.FALSE)
						ret = (Flowable) ((Flowable) state[0]);
					else
					{
						
						return KStream.theEmptyStream;
					}
					break;
				}
				
				// Labels 2, 3, 6, 9, 10 and 13 continue argument matching: arg is the frame built
				// so far, and state supplies the remaining arguments, the environment and the
				// globals.
				case 2: 
				{
					
					ret = (Flowable) m9092 ((Compound) ((Compound) state[0]), (Frame) ((object) arg), (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
					break;
				}
				
				// Label 3 goes from pattern one's structural first-argument match to its middle
				// argument.
				case 3: 
				{
					
					ret = (Flowable) z19089 ((Compound) ((Compound) state[0]), (Frame) ((object) arg), (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
					break;
				}
				
				case 4: 
				{
					
					if (arg != Globals.FALSE)
						ret = (Flowable) ((Flowable) state[0]);
					else
					{
						
						return KStream.theEmptyStream;
					}
					break;
				}
				
				case 5: 
				{
					
					if (arg != Globals.FALSE)
						ret = (Flowable) ((Flowable) state[0]);
					else
					{
						
						return KStream.theEmptyStream;
					}
					break;
				}
				
				// Label 6 goes from pattern two's first argument to its final single argument.
				case 6: 
				{
					
					ret = (Flowable) z19105 ((Compound) ((Compound) state[0]), (Frame) ((object) arg), (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
					break;
				}
				
				case 7: 
				{
					
					if (arg != Globals.FALSE)
						ret = (Flowable) ((Flowable) state[0]);
					else
					{
						
						return KStream.theEmptyStream;
					}
					break;
				}
				
				case 8: 
				{
					
					if (arg != Globals.FALSE)
						ret = (Flowable) ((Flowable) state[0]);
					else
					{
						
						return KStream.theEmptyStream;
					}
					break;
				}
				
				// Label 9 goes from pattern three's middle argument to its final single argument.
				case 9: 
				{
					
					ret = (Flowable) z19119 ((Compound) ((Compound) state[0]), (Frame) ((object) arg), (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
					break;
				}
				
				// Label 10 goes from pattern three's structural first-argument match to its middle
				// argument.
				case 10: 
				{
					
					ret = (Flowable) m9116 ((Compound) ((Compound) state[0]), (Frame) ((object) arg), (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
					break;
				}
				
				case 11: 
				{
					
					if (arg != Globals.FALSE)
						ret = (Flowable) ((Flowable) state[0]);
					else
					{
						
						return KStream.theEmptyStream;
					}
					break;
				}
				
				case 12: 
				{
					
					if (arg != Globals.FALSE)
						ret = (Flowable) ((Flowable) state[0]);
					else
					{
						
						return KStream.theEmptyStream;
					}
					break;
				}
				
				// Label 13 goes from pattern four's first argument to its final single argument.
				case 13: 
				{
					
					ret = (Flowable) z19131 ((Compound) ((Compound) state[0]), (Frame) ((object) arg), (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
					break;
				}
				
			}
			
			// Any label outside 0 to 13 matches no case and leaves ret at null.
			return (Flowable) ret;
		}
	}
}
