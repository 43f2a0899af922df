/*
 * Two closures follow the same scheme: apply binds the incoming arguments to z150945 through
 * MUtils.mmpat, and evaluate matches the head of that binding, adjoining the first frame that
 * succeeds. One closure ignores the argument's shape and calls the function found under z150949.
 * The other accepts only an m50960 term with one argument and returns the value of z150961. A
 * matcher signals failure by returning KStream.theEmptyStream rather than null.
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

    public class java_text_resources_LocaleElements : ClosureAtom
    {
	    public java_text_resources_LocaleElements ( Environment env)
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
            // matchAny accepts every expression, so the result does not depend on the argument's
            // shape. The FALSE branch is reached only if PairFrame.nil equals the empty stream.
            if ((rSe = matchAny ( exp,  PairFrame.nil,  env,  globals)) != KStream.theEmptyStream )
                {
                env=env.adjoin((Frame)rSe.getHead());
                // The argument list for the function under z150949 comes from the xxxxx.m50950
                // constant, not from xxxx like the other symbols, through cross with
                // Compound.consFunc and Compound.nil. The expression argument is null.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150949).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxxx.m50950).cross(Compound.consFunc,Compound.nil),null,globals);
                    }
                    else if ((rSe = matchDefault ( exp,  PairFrame.nil,  env,  globals)) != KStream.theEmptyStream )
                {
                env=env.adjoin((Frame)rSe.getHead());
                return (Compound.nil);
                    }
                else return ( Globals.FALSE);
        }

		/// <summary>
		/// Returns the frame it receives unchanged, the same as matchAny.
		/// </summary>
		public Flowable matchDefault( Sexp expr,  Frame cframe, Environment env,  Globals globals)
        {
            return (cframe);
        }

		public Flowable matchAny( Sexp expr,  Frame cframe, Environment env,  Globals globals)
        {
            return (cframe);
        }
	}

    public class java_text_resources_LocaleElements_LocaleElements : ClosureAtom
    {
	    public java_text_resources_LocaleElements_LocaleElements ( Environment env)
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
            // For example, m50960(x) binds z150957 to x and returns the value of z150961 from the
            // adjoined env. m50960() and m50960(x, y) fail bindArgs and fall to the default, which
            // returns Compound.nil.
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
            // exp is the argument list after the functor, and the exp.cdr == Compound.nil test
            // requires it to hold exactly one element.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150957,(Flowable)exp.car));
                return cframe;
            }
            else return (KStream.theEmptyStream);
        }
	}

}
