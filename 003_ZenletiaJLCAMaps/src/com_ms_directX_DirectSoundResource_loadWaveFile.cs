/*
 * Implements a closure that picks one of four expressions to evaluate according to the shape of
 * its argument. apply binds the incoming arguments to z138399 through MUtils.mmpat. evaluateCases
 * then takes the head of that binding and tries matchCase1 to matchCase4 in order, falling back to
 * matchDefaultCase. Each matcher tests a functor with WfeHelper.wfeFunctorCheckExpression and
 * binds positional subterms into a Frame, returning KStream.theEmptyStream on mismatch. The first
 * frame found is adjoined to the environment before the case body runs. Cases 1 and 3 match a
 * nested head first and finish binding the rest through flatmap, which re-enters this class
 * through call by label, and case 1 continues through ifmethod labels 79 and 80.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx;
    using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx;
    
    
    /// <summary>
    /// Closure atom that overrides apply, call and ifmethod from ClosureAtom; the environment given
    /// to the constructor is the one apply matches the arguments against.
    /// </summary>
    public class com_ms_directX_DirectSoundResource_loadWaveFile : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
		/// Constructor
		/// </summary>
		/// <param name="env">The environment</param>
		public  com_ms_directX_DirectSoundResource_loadWaveFile(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        /// <summary>
        /// Matches args against the pattern held in Symbols.z138399 using the environment captured
        /// at construction, which yields a new environment in which evaluateCases can look up
        /// z138399; the case dispatch then runs against that environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment aux = null;
            aux = MUtils.mmpat(Symbols.z138399, args, env);
            return this.evaluateCases(aux, globals);
        }
        
        /// <summary>
        /// Tries the four case matchers in a fixed order and evaluates the body of the first that
        /// succeeds. Every matcher starts from the empty PairFrame.nil and signals failure by
        /// returning KStream.theEmptyStream, so each test is a comparison against that stream. Case
        /// 1 and case 3 both check functor m38418 but need three versus two trailing arguments, and
        /// case 2 and case 4 both check m38426 with three versus two arguments, so within each pair
        /// the length checks keep the cases apart.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateCases(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The value bound to z138399 by apply; only its head is matched, so the cases see its
            // first element, not the whole binding.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Symbols.z138399).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
            // Empty frame that every matcher starts from; the matchers replace their own reference
            // with the result of each addBinding call.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // Case 1: a term shaped (m38418 (z138415 x y) a b c). Only the first frame of the
            // resulting stream is used.
            if ((aux=this.matchCase1(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the first matched frame makes z138411, m38412, m38442, m38450 and
                // m38912 visible to the lookups in the body.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead())));
                // Applies m38464 to the two-element list (value of z138411, result of calling
                // z138465 with no arguments); the nested cross calls with Compound.consFunc,
                // ending in Compound.nil, assemble that list. Each result is then passed to
                // ifinternalfunction, which carries labels 80 and 79 together with this closure,
                // the extended env and globals, so that the branch bodies are evaluated by
                // ifmethod.
                return env.lookupVariable(Symbols.m38464).apply(
                    env.lookupVariable(Symbols.z138411).cross(Compound.consFunc,
                        env.lookupVariable(Symbols.z138465).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
                    null, globals).flatmap(new ifinternalfunction(80, 79, this, env, globals));
            }
            else
            {
                // Case 2: a term shaped (m38426 a b c) with exactly three arguments, bound to
                // m38442, m38450 and m38912.
                if ((aux=this.matchCase2(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead())));
                    // Calls z138427 with a five-element list: Globals.FALSE, m38428 over the
                    // no-argument results of z138429 and m38430, the literal z139747, z138431 over
                    // three z138477 calls, and z138403 of literal m7352. Each z138477 call
                    // combines a no-argument call (z138537 for the first, m38478 for the other
                    // two), z138479 of MUtils.theexecuting over the compound (m38480) and one
                    // bound argument, and z138403 of a literal. In order, they pair m38442 with
                    // m2582, m38450 with z139691 and m38912 with z122407.
                    return env.lookupVariable(Symbols.z138427).apply(Globals.FALSE.cross(Compound.consFunc,
                        env.lookupVariable(Symbols.m38428).apply(
                            env.lookupVariable(Symbols.z138429).apply(Compound.nil, null, globals).cross(Compound.consFunc,
                                env.lookupVariable(Symbols.m38430).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
                            null, globals).cross(Compound.consFunc,
                        Literals.z139747.cross(Compound.consFunc,
                            env.lookupVariable(Symbols.z138431).apply(
                                env.lookupVariable(Symbols.z138477).apply(
                                    env.lookupVariable(Symbols.z138537).apply(Compound.nil, null, globals).cross(Compound.consFunc,
                                        env.lookupVariable(Symbols.z138479).apply(MUtils.theexecuting(new Compound(Symbols.m38480, Compound.nil), env.lookupVariable(Symbols.m38442)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                                            env.lookupVariable(Symbols.z138403).apply(Literals.m2582.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))),
                                    null, globals).cross(Compound.consFunc,
                                env.lookupVariable(Symbols.z138477).apply(
                                    env.lookupVariable(Symbols.m38478).apply(Compound.nil, null, globals).cross(Compound.consFunc,
                                        env.lookupVariable(Symbols.z138479).apply(MUtils.theexecuting(new Compound(Symbols.m38480, Compound.nil), env.lookupVariable(Symbols.m38450)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                                            env.lookupVariable(Symbols.z138403).apply(Literals.z139691.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))),
                                    null, globals).cross(Compound.consFunc,
                                env.lookupVariable(Symbols.z138477).apply(
                                    env.lookupVariable(Symbols.m38478).apply(Compound.nil, null, globals).cross(Compound.consFunc,
                                        env.lookupVariable(Symbols.z138479).apply(MUtils.theexecuting(new Compound(Symbols.m38480, Compound.nil), env.lookupVariable(Symbols.m38912)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                                            env.lookupVariable(Symbols.z138403).apply(Literals.z122407.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))),
                                    null, globals).cross(Compound.consFunc, Compound.nil))),
                                null, globals).cross(Compound.consFunc,
                            env.lookupVariable(Symbols.z138403).apply(Literals.m7352.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))),
                        null, globals);
                }
                else
                {
                    // Case 3: the same m38418 and z138415 head as case 1, but with only two
                    // trailing arguments, bound to m38442 and m38450.
                    if ((aux=this.matchCase3(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead())));
                        // Returns the value of m38498 as found in the environment. The case 3
                        // pattern does not bind that name, so the value comes from outside the
                        // matched frame.
                        return env.lookupVariable(Symbols.m38498);
                    }
                    else
                    {
                        // Case 4: (m38426 a b) with exactly two arguments. A three-argument term
                        // with this functor is handled by case 2.
                        if ((aux=this.matchCase4(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead())));
                            // Calls m38510 with an empty argument list, after the bindings for
                            // m38442 and m38450 have been adjoined.
                            return env.lookupVariable(Symbols.m38510).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                        }
                        else
                        {
                            // Default: matchDefaultCase hands back PairFrame.nil itself. It
                            // therefore succeeds with no bindings unless that frame is the
                            // KStream.theEmptyStream object, and the closure then yields
                            // Compound.nil.
                            if ((aux=this.matchDefaultCase(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            {
                                // The default frame is empty, so adjoining it adds no names.
                                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead())));
                                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                            }
                            else
                            {
                                // Reached only when even the default case reports the empty
                                // stream.
                                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the frame unchanged, so any term is accepted and nothing is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression yields null when exp does not have functor m38426.
        /// On success, the argument list (the cdr after the functor) goes to bindCase4Arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m38426)) != null)
            {
                return this.bindCase4Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly two arguments and binds them by position: the first to m38442 and the
        /// second to m38450. Any other length, including an empty list, gives
        /// KStream.theEmptyStream. The arguments are bound as they are, without further matching;
        /// for example, (m38426 p q) yields m38442=p and m38450=q.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCase4Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m38442, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m38450, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same functor test as matchCase1 (m38418). The arguments then go through
        /// matchCase3Arguments, which requires a z138415 head term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m38418)) != null)
            {
                return this.matchCase3Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument against the z138415 head pattern, then flatmaps each
        /// resulting frame through a GenericInternalFunction. That function calls back into call
        /// and on into bindCase3Rest with the remaining arguments. The order of the state array
        /// (rest list, env, globals) must match the casts in call. An empty argument list fails at
        /// once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase3Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = this.matchCase3Head(exp.car, cframe, env, globals);
                com_ms_directX_DirectSoundResource_loadWaveFile this_tr = this;
                // Label 1 selects bindCase3Rest in call; it must stay in step with the switch
                // there.
                int label = 1;
                return aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this_tr, label, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Extends the frame produced by bindCase3Head, adding m38442 and m38450 for exactly two
        /// remaining arguments. For (m38418 (z138415 x y) a b) the final frame holds z138411=x,
        /// m38412=y, m38442=a and m38450=b. A three-argument tail fails here; that shape is the one
        /// case 1 accepts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCase3Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m38442, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m38450, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be a z138415 term; its own arguments go to bindCase3Head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase3Head(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z138415)) != null)
            {
                return this.bindCase3Head(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the two arguments of the z138415 term to z138411 and m38412, extending the frame
        /// passed in. Any other arity fails with KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCase3Head(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z138411, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m38412, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Functor test for m38426, as in matchCase4, but the arguments go to the three-argument
        /// binder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m38426)) != null)
            {
                return this.bindCase2Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds exactly three arguments, in order, to m38442, m38450 and m38912; the case 2 body
        /// reads all three. For (m38426 p q r) the frame holds m38442=p, m38450=q and m38912=r. A
        /// two-argument term fails here and is left for case 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCase2Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m38442, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m38450, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m38912, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Functor test for m38418. It shares the head check with matchCase3; the two cases differ
        /// only in the tail length the rest binder demands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m38418)) != null)
            {
                return this.matchCase1Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same structure as matchCase3Arguments. The head match yields a stream of frames, and
        /// flatmap applies the label 0 continuation to each of them, so call routes every head
        /// frame into bindCase1Rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase1Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = this.matchCase1Head(exp.car, cframe, env, globals);
                com_ms_directX_DirectSoundResource_loadWaveFile this_tr = this;
                // Label 0 selects bindCase1Rest in call; changing it here requires the same change
                // in the switch there.
                int label = 0;
                return aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this_tr, label, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs exactly three remaining arguments, bound in order to m38442, m38450 and m38912 on
        /// top of the head bindings. For example, (m38418 (z138415 x y) a b c) ends with z138411=x,
        /// m38412=y, m38442=a, m38450=b and m38912=c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCase1Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m38442, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m38450, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m38912, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Head check identical to matchCase3Head: the first argument must be a z138415 term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase1Head(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z138415)) != null)
            {
                return this.bindCase1Head(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the head term's two arguments to z138411 and m38412. The case 1 body and ifmethod
        /// label 79 read z138411.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCase1Head(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z138411, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m38412, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation target for the GenericInternalFunction instances created in
        /// matchCase1Arguments (label 0) and matchCase3Arguments (label 1). state holds the
        /// remaining argument list, the environment and globals, in that order, and arg is the
        /// frame the head matcher produced. For any other label, result stays null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 0:
                    result = this.bindCase1Rest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    result = this.bindCase3Rest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
        /// <summary>
        /// Evaluates the two branch bodies reached from case 1 through ifinternalfunction. Both
        /// call z138419 with two elements. The first is m38420 over a leading term and the literal
        /// z139747. The second is z138423 over z138421 of m38442, m38462 of z138421 of m38450, and
        /// m38564 of a z138459 list built from z138403 of literal z122407 and a term derived from
        /// m38912. For any other label, result stays null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Label 79: the leading m38420 term is z138421 of the bound z138411. m38912 goes
                // through z138421 and is then combined by z138463 with z138423 of literal m5032.
                case 79:
                    result = env.lookupVariable(Symbols.z138419).apply(
                        env.lookupVariable(Symbols.m38420).apply(
                            env.lookupVariable(Symbols.z138421).apply(env.lookupVariable(Symbols.z138411).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                                Literals.z139747.cross(Compound.consFunc, Compound.nil)),
                            null, globals).cross(Compound.consFunc,
                        env.lookupVariable(Symbols.z138423).apply(
                            env.lookupVariable(Symbols.z138421).apply(env.lookupVariable(Symbols.m38442).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                            env.lookupVariable(Symbols.m38462).apply(
                                env.lookupVariable(Symbols.z138421).apply(env.lookupVariable(Symbols.m38450).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil),
                                null, globals).cross(Compound.consFunc,
                            env.lookupVariable(Symbols.m38564).apply(
                                env.lookupVariable(Symbols.z138459).apply(
                                    env.lookupVariable(Symbols.z138403).apply(Literals.z122407.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                                        env.lookupVariable(Symbols.z138463).apply(
                                            env.lookupVariable(Symbols.z138421).apply(env.lookupVariable(Symbols.m38912).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                                                env.lookupVariable(Symbols.z138423).apply(Literals.m5032.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
                                            null, globals).cross(Compound.consFunc, Compound.nil)),
                                    null, globals).cross(Compound.consFunc, Compound.nil),
                                null, globals).cross(Compound.consFunc, Compound.nil))),
                            null, globals).cross(Compound.consFunc, Compound.nil)),
                        null, globals);
                    break;
                // Label 80: the leading m38420 term is z138403 of literal z126659 rather than
                // anything bound, and z138421 of m38912 goes into z138459 directly, without the
                // z138463 step.
                case 80:
                    result = env.lookupVariable(Symbols.z138419).apply(
                        env.lookupVariable(Symbols.m38420).apply(
                            env.lookupVariable(Symbols.z138403).apply(Literals.z126659.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                                Literals.z139747.cross(Compound.consFunc, Compound.nil)),
                            null, globals).cross(Compound.consFunc,
                        env.lookupVariable(Symbols.z138423).apply(
                            env.lookupVariable(Symbols.z138421).apply(env.lookupVariable(Symbols.m38442).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                            env.lookupVariable(Symbols.m38462).apply(
                                env.lookupVariable(Symbols.z138421).apply(env.lookupVariable(Symbols.m38450).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil),
                                null, globals).cross(Compound.consFunc,
                            env.lookupVariable(Symbols.m38564).apply(
                                env.lookupVariable(Symbols.z138459).apply(
                                    env.lookupVariable(Symbols.z138403).apply(Literals.z122407.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                                        env.lookupVariable(Symbols.z138421).apply(env.lookupVariable(Symbols.m38912).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
                                    null, globals).cross(Compound.consFunc, Compound.nil),
                                null, globals).cross(Compound.consFunc, Compound.nil))),
                            null, globals).cross(Compound.consFunc, Compound.nil)),
                        null, globals);
                    break;
            }
            return result;
        }
    }
}
