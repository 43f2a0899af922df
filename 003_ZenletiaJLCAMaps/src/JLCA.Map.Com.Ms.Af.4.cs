/*
 * Matches one argument expression against two rule heads in order and evaluates the body of the
 * first that fits, falling back to a default. apply binds the argument list under Symbols.m60892
 * through MUtils.mmpat, and evaluateRule reads the expression back from that variable. Each match
 * step returns a Frame of bindings on success or KStream.theEmptyStream on failure. The first
 * pattern is matched in two halves joined by a flatmap, and the second half resumes through call
 * with label 0. The first rule's body goes on through an ifinternalfunction into ifmethod under
 * labels 129 and 130.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
      public class com_ms_directX_IDirectSound3dListener_getRolloffFactor : ClosureAtom
      {
            public com_ms_directX_IDirectSound3dListener_getRolloffFactor (Environment env):base (env)
         {
         }
             /// <summary>
             /// Entry point: the environment that mmpat builds from args is the one every later
             /// lookup of Symbols.m60892 depends on, so it must exist before evaluateRule runs.
             /// </summary>
             public override Flowable apply (Compound args, Flowable exp, Globals globals)
            {
               Environment local_env = null; local_env = MUtils.mmpat(Symbols.m60892, args, env);

               return evaluateRule(local_env, globals) ;
            }

            public Flowable evaluateRule(Environment env, Globals globals)
            {
                // Only the head of the bound value is matched, so the patterns below see the first
                // element and ignore any others.
                Sexp expr = env.lookupVariable(Symbols.m60892).getHead();
                Flowable matched = null;
                Frame cframe = PairFrame.nil;

                // Patterns are tried strictly in order, so an expression that fits the first head
                // never reaches the second or the default.
                if ((matched = matchFirstPattern (expr, cframe, env, globals)) != KStream.theEmptyStream)
                  {
                     // Adjoining the matched frame makes m60904, z160905 and z160957 visible to
                     // the lookups in the body and in ifmethod.
                     env = env.adjoin ((Frame)matched.getHead ());

                     // Calls m61546 on the list (m60904 value, result of z161547), then flatmaps
                     // that stream through an ifinternalfunction. It carries labels 130 and 129
                     // plus this environment, so ifmethod can finish the body with the same
                     // bindings.
                     return env.lookupVariable (Symbols.m61546).apply (env.lookupVariable (Symbols.m60904).cross (Compound.consFunc, env.lookupVariable (Symbols.z161547).apply (Compound.nil, null, globals).cross (Compound.consFunc, Compound.nil)), null, globals).flatmap (new ifinternalfunction (130, 129, this, env, globals));
                  }
                else if ((matched = matchSecondPattern (expr, cframe, env, globals)) != KStream.theEmptyStream)
                  {
                     env = env.adjoin ((Frame)matched.getHead ());
                     // The second rule binds only z160957, which reaches the body solely through
                     // MUtils.theexecuting, paired with a new m60946 compound. Each
                     // cross(Compound.consFunc, ...) chain that ends in Compound.nil builds one
                     // argument list; the outer one starts with Globals.FALSE.
                     return env.lookupVariable (Symbols.z160921).apply (Globals.FALSE.cross (Compound.consFunc, env.lookupVariable (Symbols.m60922).apply (env.lookupVariable (Symbols.z160923).apply (Compound.nil, null, globals).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Literals.z139123.cross (Compound.consFunc, env.lookupVariable (Symbols.m60924).apply (env.lookupVariable (Symbols.z160943).apply (env.lookupVariable (Symbols.z160947).apply (Compound.nil, null, globals).cross (Compound.consFunc, env.lookupVariable (Symbols.z160945).apply (MUtils.theexecuting (new Compound (Symbols.m60946, Compound.nil), env.lookupVariable (Symbols.z160957)).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, env.lookupVariable (Symbols.m62788).apply (Compound.nil, null, globals).cross (Compound.consFunc, Compound.nil))), null, globals).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, env.lookupVariable (Symbols.m60896).apply (Literals.m7352.cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil))))), null, globals);
                  }
                else if ((matched = matchDefault (expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {

                     env = env.adjoin ((Frame)matched.getHead ());
                     // The default rule yields an empty compound instead of evaluating anything.
                     return Compound.nil;
                  }

                // Reached only if the default match also gives back the empty stream.
                return Globals.FALSE;
            }

            /// <summary>
            /// Hands back the frame it receives. Since evaluateRule passes PairFrame.nil, this
            /// match succeeds exactly when that frame differs from KStream.theEmptyStream.
            /// </summary>
            public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
            {
               return cframe;
            }

            public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
         {
            Sexp functor_exp = null;
            // wfeFunctorCheckExpression gives null when exp is not headed by m60920. Otherwise it
            // gives a compound whose cdr holds the arguments.
            if ((functor_exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m60920)) != null)
               return (bindSecondPatternArgs((Compound)((Compound)functor_exp).cdr, cframe, env, globals));
            else
               return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }

            public Flowable bindSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
         {
            // Accepts exactly one argument. For m60920(x), z160957 is bound to x; zero or two or
            // more arguments fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
               cframe = cframe.addBinding (new Binding (Symbols.z160957, exp.car));
               return cframe;
            }
            else
               return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }

            public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
         {
            Sexp functor_exp = null;
            if ((functor_exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z160911)) != null)
               return (matchFirstPatternArgs((Compound)((Compound)functor_exp).cdr, cframe, env, globals));
            else
               return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }

            public Flowable matchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
         {
            if (exp != Compound.nil)
            {
               // Matches the first argument as an inner m60908 term, then feeds each resulting
               // frame, along with the remaining arguments, env and globals, to call label 0. An
               // empty argument list fails at once.
               return matchInnerPattern (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 0, new object[] {exp.cdr, env, globals}));
            }
            else
               return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }

            /// <summary>
            /// Second half of the first pattern: exactly one argument must remain after the inner
            /// term, and it is bound to z160957. So z160911(m60908(a, b), c) binds c here.
            /// </summary>
            public Flowable bindFirstPatternRest(Compound exp, Frame cframe, Environment env, Globals globals)
         {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
               cframe = cframe.addBinding (new Binding (Symbols.z160957, exp.car));
               return cframe;
            }
            else
               return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }

            public Flowable matchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
         {
            Sexp functor_exp = null;
            if ((functor_exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m60908)) != null)
               return (bindInnerArgs(((Compound)(functor_exp)).cdr, cframe, env, globals));
            else
               return KStream.theEmptyStream;
         }

            public Flowable bindInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
         {
            // The inner term must have exactly two arguments. For m60908(a, b), m60904 is bound to
            // a and z160905 to b; any other count fails.
            if (exp.Length () == 2)
            {
               cframe = cframe.addBinding (new Binding (Symbols.m60904, exp.car));
               exp = exp.cdr;
               cframe = cframe.addBinding (new Binding (Symbols.z160905, exp.car));
               exp = exp.cdr;
               return cframe;
            }
            else
               return KStream.theEmptyStream;

         }

            /// <summary>
            /// Continuation hook for GenericInternalFunction. The state array must hold the
            /// remaining arguments, environment and globals in that order. Any label other than 0
            /// returns null.
            /// </summary>
            public override Flowable call(int label,object[] state, Sexp arg)
         {
            Flowable result = null;
            switch(label)
            {
               
               case 0:
                  {
                     // arg is the frame produced by matchInnerPattern, so bindings from both
                     // halves of the first pattern collect in one frame.
                     result = bindFirstPatternRest ((Compound)state[0] ,(Frame)arg,(Environment)state[1],(Globals)state[2]);

                  }
                  break;
            }
            return result;
         }
           
            /// <summary>
            /// Finishes the first rule's body for the labels carried by its ifinternalfunction. env
            /// is the environment extended with the first pattern's bindings, and unknown labels
            /// return null.
            /// </summary>
            public override Flowable ifmethod(int label,Environment env,Globals globals)
            {
               Flowable result = null;
               switch(label)
               {
                    case 129:
                        // Calls m60914 on two values. The first is z160915 applied to (m60916 of
                        // m60904, literal z139123). The second nests m60940, m61544 and z161545
                        // around m60916 of z160957 and z160917 of literal m5032.
                        result = env.lookupVariable(Symbols.m60914).apply(env.lookupVariable(Symbols.z160915).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Literals.z139123.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m60940).apply(env.lookupVariable(Symbols.m61544).apply(env.lookupVariable(Symbols.m60896).apply(Literals.z11989.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z161545).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z160917).apply(Literals.m5032.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

                  break;
                  case 130:
                      // Same outer shape as label 129, but the first part wraps literal z126659
                      // instead of m60904, and the inner part uses literal m38792 alongside m60916
                      // of z160957.
                      result = env.lookupVariable(Symbols.m60914).apply(env.lookupVariable(Symbols.z160915).apply(env.lookupVariable(Symbols.m60896).apply(Literals.z126659.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Literals.z139123.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z160917).apply(env.lookupVariable(Symbols.m60940).apply(env.lookupVariable(Symbols.m61544).apply(env.lookupVariable(Symbols.m60896).apply(Literals.m38792.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

                  break;
               }
               return result;
            }
   }
}
