/*
 * Two closures choose a result by matching the shape of their argument expression with
 * hand-written matchers. Each apply binds the incoming arguments to z150945 through MUtils.mmpat
 * and passes the extended environment to evaluate. evaluate reads the head of that binding and
 * tries its matchers in a fixed order. Every matcher returns either a Frame of new bindings or
 * KStream.theEmptyStream to signal failure, and the first success is adjoined to the environment
 * before a value is looked up in it. The init closure also matches a nested term, chaining its
 * inner and outer binders through flatmap and the call callback.
 */
namespace Zenletia.JLCA.Maps
{
   using Zenletia.Kablok.Runtime.evaluator.environments;
   using Zenletia.Kablok.Runtime.evaluator.streams;
   using Zenletia.Kablok.Runtime.evaluator;
   using Zenletia.Kablok.Runtime.parser.sexpressions;
   using Zenletia.Kablok.Runtime.utils;
   using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
   using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
   using Zenletia.Kablok.Runtime.matcher;
   using Zenletia.Kablok.Runtime;

    public class java_text_resources_LocaleData_init : ClosureAtom
    {
	    public java_text_resources_LocaleData_init ( Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// MUtils.mmpat binds args to z150945, and the environment it returns is the only state
        /// evaluate works from.
        /// </summary>
        public override Flowable apply ( Compound args,  Flowable exp,  Globals globals)
        {
            Environment env1 = null;
            env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, env);
            return evaluate(env1, globals);
        }
		public Flowable evaluate( Environment env,  Globals globals)
        {
            // Only the head of the bound value is matched. rSe holds either a Frame or the empty
            // stream returned by each matcher in turn.
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
            Flowable rSe = null;
            Frame cframe = PairFrame.nil;
            if ((rSe = matchFirstPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // rSe.getHead() takes the first frame the match produced, which for the first
                // pattern is the first frame yielded by the flatmap chain. Neither pattern in this
                // class binds z150961, so its value comes from env.
                env=env.adjoin((Frame)rSe.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150961);
            }
            else if ((rSe = matchSecondPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)rSe.getHead());
                // For the second pattern, the callable found under z150977 is applied with an
                // empty argument list and a null expression, and its result is returned unchanged.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150977).apply((Compound)Compound.nil,null,globals);
            }
            else if ((rSe = matchDefault ( exp,  PairFrame.nil,  env,  globals)) != KStream.theEmptyStream )
                {
                env=env.adjoin((Frame)rSe.getHead());
                return (Compound.nil);
                    }
                else return ( Globals.FALSE);
        }

		/// <summary>
		/// Accepts any expression by returning the frame it was given unchanged. The FALSE branch
		/// in evaluate is reached only if that frame equals the empty stream.
		/// </summary>
		public Flowable matchDefault( Sexp expr,  Frame cframe, Environment env,  Globals globals)
        {
            return (cframe);
        }
		/// <summary>
		/// Succeeds only for an expression whose functor is m50976, then passes the argument list
		/// after the functor to bindSecondArgs.
		/// </summary>
		public Flowable matchSecondPattern( Sexp exp,  Frame cframe, Environment env,  Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50976)) != null)
                return bindSecondArgs(((Compound) exp).cdr, cframe, env, globals);
            else return (KStream.theEmptyStream);
        }

		public Flowable bindSecondArgs( Compound exp,  Frame cframe, Environment env,  Globals globals)
        {
            // Exactly one argument is required. For example, m50976(x) binds z152423 to x, while
            // m50976() and m50976(x, y) both fail with the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z152423,(Flowable)exp.car));
                return cframe;
            }
            else return (KStream.theEmptyStream);
        }

		public Flowable matchFirstPattern( Sexp exp,  Frame cframe, Environment env,  Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50960)) != null)
                return matchFirstArgs(((Compound) exp).cdr, cframe, env, globals);
            else return (KStream.theEmptyStream);
        }

		/// <summary>
		/// The first argument must itself be a z150971 term. flatmap passes each frame from that
		/// inner match to call with label 0, carrying the remaining arguments, env and globals in
		/// the state array, and bindRemainingArgs finishes the match.
		/// </summary>
		public Flowable matchFirstArgs( Compound exp,  Frame cframe, Environment env,  Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ( matchInnerPattern(exp.car, cframe,  env,  globals).flatmap(new GenericInternalFunction(this,0,new object[] {exp.cdr, env, globals})));
            }
            else return ( KStream.theEmptyStream);
        }
		/// <summary>
		/// Requires exactly one argument after the inner term and adds z152423 to the frame built
		/// by bindInnerArgs. For example, m50960(z150971(a, b), c) yields m50968=a, z150957=b and
		/// z152423=c.
		/// </summary>
		public Flowable bindRemainingArgs( Compound exp,  Frame cframe, Environment env,  Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z152423,(Flowable)exp.car));
                return cframe;
            }
            else return (KStream.theEmptyStream);
        }
		public Flowable matchInnerPattern( Sexp exp,  Frame cframe, Environment env,  Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150971)) != null)
                return bindInnerArgs(((Compound) exp).cdr, cframe, env, globals);
            else return (KStream.theEmptyStream);
        }

		public Flowable bindInnerArgs( Compound exp,  Frame cframe, Environment env,  Globals globals)
        {
            // The inner term needs exactly two arguments, bound in order to m50968 and z150957.
            // Any other count fails the whole first pattern.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50968,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150957,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return (KStream.theEmptyStream);
        }
        /// <summary>
        /// This is the callback target for GenericInternalFunction. Label 0 is the only case, with
        /// state laid out as {remaining args, env, globals} and arg being the frame from the inner
        /// match. Any other label leaves rSe null and returns null.
        /// </summary>
        public override Flowable call(int label,
          object[] state, Sexp arg)
        {
            Flowable rSe = null;
switch (label) {
				case 0:
			rSe = bindRemainingArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
				}
			return rSe;
		}

	}

    /// <summary>
    /// This closure has a single pattern. Only an m50960 term with exactly one argument matches,
    /// binding that argument to z150957, after which z150961 is looked up. Anything else falls to
    /// the default and yields Compound.nil.
    /// </summary>
    public class java_text_resources_LocaleData_LocaleData : ClosureAtom
    {
	    public java_text_resources_LocaleData_LocaleData ( Environment env)
            : base(env)
        {
        }

        public override Flowable apply ( Compound args,  Flowable exp,  Globals globals)
        {
            Environment env1 = null;
            env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, env);
            return evaluate(env1, globals);
        }
		public Flowable evaluate( Environment env,  Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
            Flowable rSe = null;
            Frame cframe = PairFrame.nil;
            if ((rSe = matchPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)rSe.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150961);
            }
            else if ((rSe = matchDefault ( exp,  PairFrame.nil,  env,  globals)) != KStream.theEmptyStream )
                {
                env=env.adjoin((Frame)rSe.getHead());
                return (Compound.nil);
                    }
                else return ( Globals.FALSE);
        }

		public Flowable matchDefault( Sexp expr,  Frame cframe, Environment env,  Globals globals)
        {
            return (cframe);
        }
		public Flowable matchPattern( Sexp exp,  Frame cframe, Environment env,  Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50960)) != null)
                return bindArgs(((Compound) exp).cdr, cframe, env, globals);
            else return (KStream.theEmptyStream);
        }

		public Flowable bindArgs( Compound exp,  Frame cframe, Environment env,  Globals globals)
        {
            // Unlike the init closure, the single argument here is bound to z150957 rather than
            // z152423, and no inner term is required.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150957,(Flowable)exp.car));
                return cframe;
            }
            else return (KStream.theEmptyStream);
        }

	}

}
