/*
 * Dispatches on the head of one environment variable by trying pattern matchers in a fixed order
 * and running the handler paired with the first one that succeeds. Each matcher returns a stream
 * of frames, and any stream other than the shared empty stream counts as a match. The first frame
 * of that stream is adjoined to the environment before its handler runs. The helpers here build
 * results by looking up procedures in that bound environment and applying them to argument lists
 * assembled with ListOf.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Names = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{

public partial class com_ms_awt_GraphicsX_drawImage : ClosureAtom
{
    /// <summary>
    /// Passed as the continuation argument to every apply call in these helpers.
    /// </summary>
    private static readonly Flowable NoContinuation = null;

    private static Compound Nil
    {
        get { return (Compound)Compound.nil; }
    }

    /// <summary>
    /// Patterns are tested top to bottom, and a later one is reached only when every earlier one
    /// yields the empty stream, so reordering the checks can change which handler runs for a
    /// subject that fits several patterns.
    /// </summary>
    public Flowable m7548(Environment env, Globals globals)
    {
        // Only the head of the variable's value is matched, and each attempt starts from the empty
        // frame, so no bindings carry over between attempts.
        Sexp subject = env.lookupVariable(Names.m4916).getHead();
        Frame emptyFrame = PairFrame.nil;
        Flowable match;

        if (Matched(match = m7554(subject, emptyFrame, env, globals)))
            return z17555(Bind(env, match), globals);
        if (Matched(match = z17563(subject, emptyFrame, env, globals)))
            return CallWithoutArguments(Bind(env, match), globals);
        if (Matched(match = m7568(subject, emptyFrame, env, globals)))
            return z17569(Bind(env, match), globals);
        if (Matched(match = z17571(subject, emptyFrame, env, globals)))
            return CallWithoutArguments(Bind(env, match), globals);
        if (Matched(match = m7576(subject, emptyFrame, env, globals)))
            return z17577(Bind(env, match), globals);
        if (Matched(match = z17579(subject, emptyFrame, env, globals)))
            return CallWithoutArguments(Bind(env, match), globals);
        if (Matched(match = m7584(subject, emptyFrame, env, globals)))
            return z17585(Bind(env, match), globals);
        if (Matched(match = z17587(subject, emptyFrame, env, globals)))
            return BuildInvocation(Bind(env, match), globals, true);
        if (Matched(match = m7592(subject, emptyFrame, env, globals)))
            return z17593(Bind(env, match), globals);
        if (Matched(match = z17595(subject, emptyFrame, env, globals)))
            return BuildInvocation(Bind(env, match), globals, false);
        if (Matched(match = m7600(subject, emptyFrame, env, globals)))
            return z17601(Bind(env, match), globals);
        if (Matched(match = z17603(subject, emptyFrame, env, globals)))
            return BuildInvocation(Bind(env, match), globals, false);
        // This last pattern has no handler: a match yields nil, and anything else falls through to
        // FALSE.
        if (Matched(m7604(subject, PairFrame.nil, env, globals)))
            return Compound.nil;
        return Globals.FALSE;
    }

    private static bool Matched(Flowable match)
    {
        // Identity comparison: a matcher signals failure by returning the shared empty-stream
        // instance, not merely an equal stream.
        return !ReferenceEquals(match, KStream.theEmptyStream);
    }

    private static Environment Bind(Environment env, Flowable match)
    {
        // Only the first frame of the match stream is used; any further bindings it holds are
        // ignored.
        return env.adjoin((Frame)(object)match.getHead());
    }

    private static Compound ListOf(params Flowable[] items)
    {
        // Conses from the last item backward so the list keeps argument order: for items a, b, c
        // it grows nil, (c), (b c), (a b c). No items gives Nil.
        Compound list = Nil;
        for (int i = items.Length - 1; i >= 0; i--)
            list = items[i].cross((InternalFunction)Compound.consFunc, list);
        return list;
    }

    private static Flowable CallWithoutArguments(Environment env, Globals globals)
    {
        return env.lookupVariable(Names.m4938).apply(Nil, NoContinuation, globals);
    }

    /// <summary>
    /// Computes three parts and passes them, in this order, to the procedure under Names.m7026: a
    /// call to Names.z17027 with no arguments, Names.m7028 applied to the result of
    /// MUtils.theexecuting for variable, and a tail chosen by qualified.
    /// </summary>
    private static Flowable Entry(Environment env, Globals globals, Flowable variable, bool qualified)
    {
        Flowable head = env.lookupVariable(Names.z17027).apply(Nil, NoContinuation, globals);
        Flowable executing = env.lookupVariable(Names.m7028).apply(
            ListOf(MUtils.theexecuting(new Compound((Sexp)Names.z17029, Nil), variable)),
            NoContinuation, globals);
        // A qualified entry applies Names.z14975 to Literals.z13009; otherwise Names.z15179 is
        // called with no arguments.
        Flowable tail = qualified
            ? env.lookupVariable(Names.z14975).apply(ListOf((Sexp)Literals.z13009), NoContinuation, globals)
            : env.lookupVariable(Names.z15179).apply(Nil, NoContinuation, globals);
        return env.lookupVariable(Names.m7026).apply(ListOf(head, executing, tail), NoContinuation, globals);
    }

    private static Flowable BuildInvocation(Environment env, Globals globals, bool allEntries)
    {
        Flowable header = env.lookupVariable(Names.m6614).apply(
            ListOf(env.lookupVariable(Names.z16615).apply(Nil, NoContinuation, globals),
                   env.lookupVariable(Names.m6894).apply(Nil, NoContinuation, globals)),
            NoContinuation, globals);

        Compound entries;
        // The true case appends two more entries after the three shared ones; in both lists only
        // the first entry is qualified.
        if (allEntries)
        {
            entries = ListOf(
                Entry(env, globals, env.lookupVariable(Names.z15119), true),
                Entry(env, globals, env.lookupVariable(Names.m5120), false),
                Entry(env, globals, env.lookupVariable(Names.m5150), false),
                Entry(env, globals, env.lookupVariable(Names.m6582), false),
                Entry(env, globals, env.lookupVariable(Names.m6772), false));
        }
        else
        {
            entries = ListOf(
                Entry(env, globals, env.lookupVariable(Names.z15119), true),
                Entry(env, globals, env.lookupVariable(Names.m5120), false),
                Entry(env, globals, env.lookupVariable(Names.m5150), false));
        }

        Flowable body = env.lookupVariable(Names.z16617).apply(entries, NoContinuation, globals);
        Flowable footer = env.lookupVariable(Names.z14975).apply(ListOf((Sexp)Literals.m7352), NoContinuation, globals);

        // The final call receives five arguments in this order: FALSE, header, Literals.m7558,
        // body and footer.
        return env.lookupVariable(Names.z16613).apply(
            ListOf((Sexp)Globals.FALSE, header, (Sexp)Literals.m7558, body, footer),
            NoContinuation, globals);
    }
}
}
