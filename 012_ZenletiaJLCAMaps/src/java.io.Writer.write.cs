/*
 * Takes one argument value from the environment and tests it against eleven match methods of this
 * partial class in a fixed order. The first match that succeeds yields a frame of bindings. That
 * frame is adjoined to the environment, and the result is built by applying functions looked up in
 * that extended environment to argument lists made with consFunc and nil. Most branches come in
 * pairs: one result starts with z126769 and the next with z126775, and each pair reuses the same
 * bound values. The last match returns an empty list, and when nothing matches the method returns
 * Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using System.Text;
    
    using Str = System.String;
    using StringBuilder = System.Text.StringBuilder;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
    using Table = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq;
    

    public partial class java_io_Writer_write : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry point of the closure. The caller must supply an environment in which
        /// Table.xxxx.z126721 is bound to a list, because only that list's head is examined. The
        /// return value is one of three kinds: the Flowable produced by the outermost apply of the
        /// chosen branch, Compound.nil from the last match, or Globals.FALSE when no match
        /// succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28848(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The head of the value bound to z126721 is the single subject handed to every matcher
            // below. Any further elements of that list are never looked at here.
            Sexp vrbl4016 = env.lookupVariable(Table.xxxx.z126721).getHead();
            // Holds the result of the matcher currently being tried. It is reassigned inside each
            // if condition, and after a successful test its head is read as the binding frame.
            Flowable expr4017 = null;
            // Every matcher call receives this same empty starting frame, so no attempt starts
            // from bindings left by an earlier, failed attempt.
            Frame subsFrame4018 = PairFrame
                .nil;
            // Each x.cross(consFunc, rest) below links x in front of rest, and a chain of these
            // ending in nil forms an argument list. For example, a.cross(consFunc,
            // b.cross(consFunc, nil)) yields the two-element list (a b).
            InternalFunction consFunc = (InternalFunction) Compound.consFunc;
            // This Flowable view of Compound.nil ends every list built with cross. Zero-argument
            // calls below instead pass (Compound) Compound.nil directly as their argument list.
            Flowable nil = (Flowable) Compound.nil;
            // A matcher signals no match by returning KStream.theEmptyStream. The branches are
            // tried top to bottom and the first non-empty result wins, so reordering them changes
            // the output for any input that more than one matcher accepts.
            if ((expr4017 = z128867(vrbl4016, subsFrame4018, env, globals))
                    != KStream.theEmptyStream)
            {
                // Adds the frame at the head of the match result to the environment. The lookups
                // that follow must go through this new env so that names bound by the match can be
                // resolved. The caller's environment object is not reassigned.
                env = env.adjoin((Frame) expr4017
                    .getHead());
                // Calls z126769 with two arguments. The first is m26770 applied to
                // (z126771(z126741), m13296). The second is m26772 applied to three items:
                // z127235(z126923(z126725(m20840), m984), z126771(z127109)), z126771(z127115) and
                // z126771(z127193). Of the three bound values, only z127109 gets the extra z126923
                // wrapping.
                return env.lookupVariable(Table.xxxx.z126769).apply(
                    env.lookupVariable(Table.xxxx.m26770).apply(
                    env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.z126741).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m13296).cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26772).apply(
                    env.lookupVariable(Table.xxxx.z127235).apply(
                    env.lookupVariable(Table.xxxx.z126923).apply(
                    env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.m20840).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m984).cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.z127109).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.z127115).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.z127193).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, nil)), (Flowable) null, globals);
            }
            else if ((expr4017 = z128883(vrbl4016, subsFrame4018, env, globals))
                    != KStream.theEmptyStream)
            {
                // The frame comes from z128883's result, so the bindings used below are the ones
                // that matcher produced.
                env = env.adjoin((Frame) expr4017
                    .getHead());
                // Calls z126775 with five arguments: Globals.FALSE, m26776 applied to the results
                // of z126777, m26792 and m26778 (each called with no arguments), m13296, z126779
                // of a three-item list, and z126725(z151). Each of the three items is z126817
                // applied to three things: m26818(), z126819 of MUtils.theexecuting over a bound
                // value, and one extra element. That extra element is z126923(z126725(m20840),
                // m984) for z127109, and z126855() for z127115 and for z127193.
                return env.lookupVariable(Table.xxxx.z126775).apply(((Sexp) Globals.FALSE)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26776).apply(
                    env.lookupVariable(Table.xxxx.z126777).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26792).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26778).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m13296)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126779).apply(
                    env.lookupVariable(Table.xxxx.z126817).apply(
                    env.lookupVariable(Table.xxxx.m26818).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126819).apply(
                    MUtils.theexecuting(new Compound((Sexp) Table.xxxx.m26820, (Compound) Compound.nil),
                    env.lookupVariable(Table.xxxx.z127109)).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126923).apply(
                    env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.m20840).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m984).cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126817).apply(
                    env.lookupVariable(Table.xxxx.m26818).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126819).apply(
                    MUtils.theexecuting(new Compound((Sexp) Table.xxxx.m26820, (Compound) Compound.nil),
                    env.lookupVariable(Table.xxxx.z127115)).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126855).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126817).apply(
                    env.lookupVariable(Table.xxxx.m26818).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126819).apply(
                    MUtils.theexecuting(new Compound((Sexp) Table.xxxx.m26820, (Compound) Compound.nil),
                    env.lookupVariable(Table.xxxx.z127193)).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126855).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.z151).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil))))), (Flowable) null, globals);
            }
            else if ((expr4017 = m28902(vrbl4016, subsFrame4018, env, globals))
                    != KStream.theEmptyStream)
            {
                // This adjoin is the same as the one in the first branch, but the frame now comes
                // from m28902's match.
                env = env.adjoin((Frame) expr4017
                    .getHead());
                // Keeps the outer shape of the first branch, but m26772 receives z126771(z127109)
                // unwrapped. The other two bound values, z127115 and z127193, are each wrapped as
                // z127235(z126725(z1983), z126771(value)). So which bound value gets extra
                // wrapping depends on the branch, even though all of these branches use the same
                // three names.
                return env.lookupVariable(Table.xxxx.z126769).apply(
                    env.lookupVariable(Table.xxxx.m26770).apply(
                    env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.z126741).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m13296).cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26772).apply(
                    env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.z127109).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z127235).apply(
                    env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.z1983).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.z127115).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z127235).apply(
                    env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.z1983).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.z127193).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, nil)), (Flowable) null, globals);
            }
            else if ((expr4017 = m28918(vrbl4016, subsFrame4018, env, globals))
                    != KStream.theEmptyStream)
            {
                // Binds the values that z128918's match produced before the z126775 call below
                // reads them.
                env = env.adjoin((Frame) expr4017
                    .getHead());
                // Same five-argument z126775 shape as the z128883 branch, except for two things.
                // It is the only branch whose first argument is Globals.TRUE, and the extra
                // element of each z126817 item differs. For z127109 that element is z126725(z193),
                // and for z127115 and z127193 it is z126725(z1983).
                return env.lookupVariable(Table.xxxx.z126775).apply(((Sexp) Globals.TRUE)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26776).apply(
                    env.lookupVariable(Table.xxxx.z126777).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26792).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26778).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m13296)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126779).apply(
                    env.lookupVariable(Table.xxxx.z126817).apply(
                    env.lookupVariable(Table.xxxx.m26818).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126819).apply(
                    MUtils.theexecuting(new Compound((Sexp) Table.xxxx.m26820, (Compound) Compound.nil),
                    env.lookupVariable(Table.xxxx.z127109)).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.z193).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126817).apply(
                    env.lookupVariable(Table.xxxx.m26818).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126819).apply(
                    MUtils.theexecuting(new Compound((Sexp) Table.xxxx.m26820, (Compound) Compound.nil),
                    env.lookupVariable(Table.xxxx.z127115)).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.z1983).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126817).apply(
                    env.lookupVariable(Table.xxxx.m26818).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126819).apply(
                    MUtils.theexecuting(new Compound((Sexp) Table.xxxx.m26820, (Compound) Compound.nil),
                    env.lookupVariable(Table.xxxx.z127193)).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.z1983).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.z151).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil))))), (Flowable) null, globals);
            }
            else if ((expr4017 = z128927(vrbl4016, subsFrame4018, env, globals))
                    != KStream.theEmptyStream)
            {
                // From this branch on, the results refer to a single bound value, m26802, rather
                // than the three values z127109, z127115 and z127193.
                env = env.adjoin((Frame) expr4017
                    .getHead());
                // The m26772 call here gets a one-element list, z126771(m26802), while the first
                // branch passes three items. The leading m26770 argument matches the one in the
                // first branch.
                return env.lookupVariable(Table.xxxx.z126769).apply(
                    env.lookupVariable(Table.xxxx.m26770).apply(
                    env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.z126741).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m13296).cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26772).apply(
                    env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.m26802).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil)), (Flowable) null, globals);
            }
            else if ((expr4017 = z128933(vrbl4016, subsFrame4018, env, globals))
                    != KStream.theEmptyStream)
            {
                // Binds z128933's match results for the FALSE-flagged call below.
                env = env.adjoin((Frame) expr4017
                    .getHead());
                // Uses the z126775 shape with Globals.FALSE, but z126779 receives a list with one
                // z126817 item instead of three. That item wraps m26802 through
                // MUtils.theexecuting and adds z126725(z193) as its extra element.
                return env.lookupVariable(Table.xxxx.z126775).apply(((Sexp) Globals.FALSE)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26776).apply(
                    env.lookupVariable(Table.xxxx.z126777).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26792).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26778).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m13296)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126779).apply(
                    env.lookupVariable(Table.xxxx.z126817).apply(
                    env.lookupVariable(Table.xxxx.m26818).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126819).apply(
                    MUtils.theexecuting(new Compound((Sexp) Table.xxxx.m26820, (Compound) Compound.nil),
                    env.lookupVariable(Table.xxxx.m26802)).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.z193).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.z151).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil))))), (Flowable) null, globals);
            }
            else if ((expr4017 = m28942(vrbl4016, subsFrame4018, env, globals))
                    != KStream.theEmptyStream)
            {
                // Binds m28942's match results. The body that follows builds exactly the same
                // expression as the z128927 branch.
                env = env.adjoin((Frame) expr4017
                    .getHead());
                // Identical to the z128927 result: z126769 of m26770(...) and
                // m26772(z126771(m26802)). This branch differs from that one only in which matcher
                // accepts the input, so an input reaches it only after z128927 and z128933 have
                // both failed.
                return env.lookupVariable(Table.xxxx.z126769).apply(
                    env.lookupVariable(Table.xxxx.m26770).apply(
                    env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.z126741).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m13296).cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26772).apply(
                    env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.m26802).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil)), (Flowable) null, globals);
            }
            else if ((expr4017 = m28948(vrbl4016, subsFrame4018, env, globals))
                    != KStream.theEmptyStream)
            {
                // Binds m28948's match results for the call below.
                env = env.adjoin((Frame) expr4017
                    .getHead());
                // The same one-item z126779 form as the z128933 branch, except that the extra
                // element of the z126817 item is z126855() called with no arguments, not
                // z126725(z193).
                return env.lookupVariable(Table.xxxx.z126775).apply(((Sexp) Globals.FALSE)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26776).apply(
                    env.lookupVariable(Table.xxxx.z126777).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26792).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26778).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m13296)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126779).apply(
                    env.lookupVariable(Table.xxxx.z126817).apply(
                    env.lookupVariable(Table.xxxx.m26818).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126819).apply(
                    MUtils.theexecuting(new Compound((Sexp) Table.xxxx.m26820, (Compound) Compound.nil),
                    env.lookupVariable(Table.xxxx.m26802)).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126855).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.z151).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil))))), (Flowable) null, globals);
            }
            else if ((expr4017 = z128957(vrbl4016, subsFrame4018, env, globals))
                    != KStream.theEmptyStream)
            {
                // Binds z128957's match results. The body then wraps m26802 the way the first
                // branch wraps z127109.
                env = env.adjoin((Frame) expr4017
                    .getHead());
                // The m26772 argument is a single z127235 call whose arguments are
                // z126923(z126725(m20840), m984) and z126771(m26802). This repeats the wrapping
                // that the first branch gives z127109, but with no second or third item.
                return env.lookupVariable(Table.xxxx.z126769).apply(
                    env.lookupVariable(Table.xxxx.m26770).apply(
                    env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.z126741).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m13296).cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26772).apply(
                    env.lookupVariable(Table.xxxx.z127235).apply(
                    env.lookupVariable(Table.xxxx.z126923).apply(
                    env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.m20840).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m984).cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126771).apply(
                    env.lookupVariable(Table.xxxx.m26802).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil)), (Flowable) null, globals);
            }
            else if ((expr4017 = z128963(vrbl4016, subsFrame4018, env, globals))
                    != KStream.theEmptyStream)
            {
                // Binds z128963's match results for the last FALSE-flagged z126775 call.
                env = env.adjoin((Frame) expr4017
                    .getHead());
                // The one-item z126779 form again. Here the extra element of the z126817 item is
                // z126923(z126725(m20840), m984), mirroring the wrapping in the z128957 branch
                // just above, as the z128883 branch mirrors the first branch.
                return env.lookupVariable(Table.xxxx.z126775).apply(((Sexp) Globals.FALSE)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26776).apply(
                    env.lookupVariable(Table.xxxx.z126777).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26792).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.m26778).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m13296)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126779).apply(
                    env.lookupVariable(Table.xxxx.z126817).apply(
                    env.lookupVariable(Table.xxxx.m26818).apply((Compound) Compound.nil, (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126819).apply(
                    MUtils.theexecuting(new Compound((Sexp) Table.xxxx.m26820, (Compound) Compound.nil),
                    env.lookupVariable(Table.xxxx.m26802)).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126923).apply(
                    env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.m20840).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, ((Sexp) Table.xxxxx.m984).cross(consFunc, nil)), (Flowable) null, globals)
                    .cross(consFunc, nil))), (Flowable) null, globals)
                    .cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, env.lookupVariable(Table.xxxx.z126725).apply(
                    ((Sexp) Table.xxxxx.z151).cross(consFunc, nil), (Flowable) null, globals)
                    .cross(consFunc, nil))))), (Flowable) null, globals);
            }
            else if ((expr4017 = m28964(vrbl4016, subsFrame4018, env, globals))
                    != KStream.theEmptyStream)
            {
                // The environment is extended here as in every other branch, but nothing below
                // reads it.
                env = env.adjoin((Frame) expr4017
                    .getHead());
                // Returns the empty list when m28964 matches, without evaluating anything. A
                // caller can tell this apart from the Globals.FALSE returned when all eleven
                // matchers fail.
                return Compound
                    .nil;
            }
            else
                return Globals.FALSE;
        }
    }
}
