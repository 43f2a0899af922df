using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA;
namespace Zenletia.JLCA.Maps
{
    public partial class java_util_Arrays_fill : ClosureAtom
    {

        /**
        * Verify the syntax of the expression in order to extract the arguments and body.
        * @param exp -  Expression to verify.
        */
        public Flowable z162971(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty list produces no frames, so the whole match fails with the empty stream.
            if (!(exp == Compound.nil))
            {
                // Matches the first element against the functor pattern, then hands the remaining
                // elements to continuation 166 for every frame that match yields.
                return z162961(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 166, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }


        /**
        * Verify the previously submitted body expression against the (1) syntax rule for the desired function.
        * @param exp -  Expression to verify.
        * @param env - The environment that will be associated with the function.
        */
        public Flowable z162959(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The first element is bound as the rest sequence, checked by the optional matcher
                // in m62966, and each surviving frame is passed with the remaining elements to
                // continuation 165.
                return m62966(m62964(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 165, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }


        /**
        * Verify the previously submitted body expression against the (0) syntax rule for the desired function.
        * @param exp -  Expression to verify.
        * @param env - The environment that will be associated with the function.
        */
        public Flowable m62962(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for a list of exactly one element. A longer or empty list yields the
            // empty stream.
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil) return m62970(m62968(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }


        /**
        * Verify the exit of the first (1) syntax matcher. Moving on to a second verification if one is defined.
        * @param matchresult -  Checking this argument for success, it needs to be a complex expression in this case.
        * @param env - The environment that will be associated with the function.
        */
        public Flowable m62970(Flowable matchresult, Environment env, Globals globals)
        {
            // An empty stream means the binding step already failed, so the optional matcher is
            // never built or applied.
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            { // Conditionally match against the continuation of the stream. 
                Flowable statement = null;
                // The optional matcher runs in the environment extended with the frame just bound,
                // so it can see the rest-sequence binding made by m62968.
                statement = z162967(env.adjoin((Frame)matchresult), globals);
                if (statement == KStream.theEmptyStream) statement = KStream.theEmptyStream; // Fail Nothing Found
                else if (statement.isSingletonStream())
                {
                    // A single FALSE result rejects the frame. Any other single result keeps the
                    // original frame unchanged, not the matcher's own value.
                    if (statement != Globals.FALSE) statement = matchresult; // Found a Singleton Stream
                    else statement = KStream.theEmptyStream;
                }
                else statement = statement.flatmap(new GenericInternalFunction(this, 164, matchresult)); //Found a generic Stream
                return statement;
            }
        }


        /**
        * Gets a matcher for the the optional matcher (2) syntax for the desired function.
        */
        public Flowable z162967(Environment env, Globals globals) { return env.lookupVariable(JLCA.ProxyArrayscfillcexprpcl).apply(env.lookupVariable(JLCA.ProxySeqRestsymcpcurcvrcbfendgcneenqtdlrclsfcpen).cross(Compound.consFunc, env.lookupVariable(JLCA.ProxyMatchopcpopdotydflrprcbfwcns).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }


        /**
        * Verify the syntax of the expression in order to extract the arguments and body.
        * @param exp -  Expression to verify.
        */
        public Flowable m62968(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This binding always succeeds and never inspects the expression. Any rejection
            // happens later in the optional matcher.
            cframe = cframe.addBinding(new Binding(JLCA.ProxySeqRestsymcpcurcvrcbfendgcneenqtdlrclsfcpen, (Flowable)exp));
            return cframe;
        }


        /**
        * Verify the exit of the first (1) syntax matcher. Moving on to a second verification if one is defined.
        * @param matchresult -  Checking this argument for success, it needs to be a complex expression in this case.
        * @param env - The environment that will be associated with the function.
        */
        public Flowable m62966(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            { // Conditionally match against the continuation of the stream. 
                Flowable statement = null;
                // Same continuation logic as m62970, but it uses the second rest-sequence binding
                // and continuation 163.
                statement = z162963(env.adjoin((Frame)matchresult), globals);
                if (statement == KStream.theEmptyStream) statement = KStream.theEmptyStream; // Fail Nothing Found
                else if (statement.isSingletonStream())
                {
                    if (statement != Globals.FALSE) statement = matchresult; // Found a Singleton Stream
                    else statement = KStream.theEmptyStream;
                }
                else statement = statement.flatmap(new GenericInternalFunction(this, 163, matchresult)); //Found a generic Stream
                return statement;
            }
        }


        /**
        * Gets a matcher for the the optional matcher (2) syntax for the desired function.
        */
        public Flowable z162963(Environment env, Globals globals) { return env.lookupVariable(JLCA.ProxyArrayscfillcexprpcl).apply(env.lookupVariable(JLCA.ProxySeqRestsymcpcbfvgcprblccpcrafcfrsouacclfcpl).cross(Compound.consFunc, env.lookupVariable(JLCA.ProxyNestedMatcher).apply(env.lookupVariable(JLCA.ProxyMatchopcpopdotydflrprcbfwcns).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)JLCA.ProxyDummycbbefpeeoddmtnclcfd).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }


        /**
        * Verify the syntax of the expression in order to extract the arguments and body.
        * @param exp -  Expression to verify.
        */
        public Flowable m62964(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds under the second rest-sequence proxy. z162963 looks up this name, so the two
            // must stay in step.
            cframe = cframe.addBinding(new Binding(JLCA.ProxySeqRestsymcpcbfvgcprblccpcrafcfrsouacclfcpl, (Flowable)exp));
            return cframe;
        }


        /**
        * Verify the syntax of the expression in order to extract the arguments and body.
        * @param exp -  Expression to verify.
        */
        public Flowable z162961(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor check returns null when the head does not match. The same variable then
            // holds the matched form, whose tail is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)JLCA.Proxyarraysdfillcexprpcl)) != null)
            {
                return m62960(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }


        /**
        * Verify the previously submitted body expression against the (0) syntax rule for the desired function.
        * @param exp -  Expression to verify.
        * @param env - The environment that will be associated with the function.
        */
        public Flowable m62960(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor must have exactly two arguments. The first is bound to the dummy proxy
            // and the second to the matcher-symbol proxy. Any other count fails without binding
            // anything.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(JLCA.ProxyDummydfwgesddvmttthsfkgid, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(JLCA.ProxyMatchopsopdotypopYdtylovrpdtgxdrmSymY, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }


        /**
        * Verify the syntax of the expression in order to extract the arguments and body.
        * @param exp -  Expression to verify.
        */
        public Flowable m62958(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This is the second functor variant, which checks against a different functor proxy
            // than z162961 but follows the same tail-dispatch shape.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)JLCA.Proxyarraysdfillexprpcifpay)) != null)
            {
                return z162957(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }


        /**
        * Verify the previously submitted body expression against the (1) syntax rule for the desired function.
        * @param exp -  Expression to verify.
        * @param env - The environment that will be associated with the function.
        */
        public Flowable z162957(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // Mirrors z162959 but goes through m62950 and m62952, whose matcher uses the
                // alternate inner pattern. Its continuation is 162.
                return m62952(m62950(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 162, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }


        /**
        * Verify the previously submitted body expression against the (0) syntax rule for the desired function.
        * @param exp -  Expression to verify.
        * @param env - The environment that will be associated with the function.
        */
        public Flowable m62948(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This is the single-element guard for the alternate rule and matches m62962 apart
            // from the matcher it chains to.
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil) return m62956(m62954(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }


        /**
        * Verify the exit of the first (1) syntax matcher. Moving on to a second verification if one is defined.
        * @param matchresult -  Checking this argument for success, it needs to be a complex expression in this case.
        * @param env - The environment that will be associated with the function.
        */
        public Flowable m62956(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            { // Conditionally match against the continuation of the stream. 
                Flowable statement = null;
                // The optional matcher here is z162953, so only frames accepted by the alternate
                // inner pattern continue, through continuation 161.
                statement = z162953(env.adjoin((Frame)matchresult), globals);
                if (statement == KStream.theEmptyStream) statement = KStream.theEmptyStream; // Fail Nothing Found
                else if (statement.isSingletonStream())
                {
                    if (statement != Globals.FALSE) statement = matchresult; // Found a Singleton Stream
                    else statement = KStream.theEmptyStream;
                }
                else statement = statement.flatmap(new GenericInternalFunction(this, 161, matchresult)); //Found a generic Stream
                return statement;
            }
        }


        /**
        * Gets a matcher for the the optional matcher (2) syntax for the desired function.
        */
        public Flowable z162953(Environment env, Globals globals) { return env.lookupVariable(JLCA.ProxyArrayscfillcexprpcl).apply(env.lookupVariable(JLCA.ProxySeqRestsymcpcurcvrcbfendgcneenqtdlrclsfcpen).cross(Compound.consFunc, env.lookupVariable(JLCA.ProxyMatchopsvsomfpgawcprYbewrpclrdffccerrYptveevrbgr).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }


        /**
        * Verify the syntax of the expression in order to extract the arguments and body.
        * @param exp -  Expression to verify.
        */
        public Flowable m62954(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This uses the same binding name as m62968, so a frame cannot hold both variants'
            // bindings without shadowing.
            cframe = cframe.addBinding(new Binding(JLCA.ProxySeqRestsymcpcurcvrcbfendgcneenqtdlrclsfcpen, (Flowable)exp));
            return cframe;
        }


        /**
        * Verify the exit of the first (0) syntax matcher. Moving on to a second verification if one is defined.
        * @param matchresult -  Checking this argument for success, it needs to be a complex expression in this case.
        * @param env - The environment that will be associated with the function.
        */
        public Flowable m62952(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            { // Conditionally match against the continuation of the stream. 
                Flowable statement = null;
                // Failure, FALSE and multi-frame handling are the same as in m62966. The only
                // differences are the matcher and continuation 160.
                statement = z162949(env.adjoin((Frame)matchresult), globals);
                if (statement == KStream.theEmptyStream) statement = KStream.theEmptyStream; // Fail Nothing Found
                else if (statement.isSingletonStream())
                {
                    if (statement != Globals.FALSE) statement = matchresult; // Found a Singleton Stream
                    else statement = KStream.theEmptyStream;
                }
                else statement = statement.flatmap(new GenericInternalFunction(this, 160, matchresult)); //Found a generic Stream
                return statement;
            }
        }


        /**
        * Gets a matcher for the the optional matcher (2) syntax for the desired function.
        */
        public Flowable z162949(Environment env, Globals globals) { return env.lookupVariable(JLCA.ProxyArrayscfillcexprpcl).apply(env.lookupVariable(JLCA.ProxySeqRestsymcpcbfvgcprblccpcrafcfrsouacclfcpl).cross(Compound.consFunc, env.lookupVariable(JLCA.ProxyNestedMatcher).apply(env.lookupVariable(JLCA.ProxyMatchopsvsomfpgawcprYbewrpclrdffccerrYptveevrbgr).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)JLCA.ProxyDummycbbefpeeoddmtnclcfd).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }


        /**
        * Verify the syntax of the expression in order to extract the arguments and body.
        * @param exp -  Expression to verify.
        */
        public Flowable m62950(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds under the second rest-sequence proxy, which is the name z162949 reads.
            cframe = cframe.addBinding(new Binding(JLCA.ProxySeqRestsymcpcbfvgcprblccpcrafcfrsouacclfcpl, (Flowable)exp));
            return cframe;
        }
    }
}
