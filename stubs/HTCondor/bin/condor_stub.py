# Shared code of the stand-ins for HTCondor's command-line tools (condor_submit, condor_q, condor_status, condor_rm,
# condor_history), which can't be had here. They make this machine a one-machine LINUX pool: condor_submit runs the
# job in the background on this machine, the others report on it in the forms evtalio parses
# (HTCondorService/HTCondorRemoteExecutionService.cs, CondorRoutines.cs). Job state lives in the folder named by the
# environment variable HTCONDOR_STUB_STATE (default /tmp/htcondor-stub-<uid>): one JSON file per job.
# Pool name: HTCONDOR_STUB_POOL (default StubPool). Seconds a job stays idle before it starts:
# HTCONDOR_STUB_START_DELAY (default 1).
import fcntl, json, os, re, shutil, signal, socket, subprocess, sys, time
from xml.sax.saxutils import escape

VERSION = "$CondorVersion: 0.0.1 HTCondor stand-in $"
HOST = socket.gethostname()
SLOT = "slot1@" + HOST
STATE = os.environ.get("HTCONDOR_STUB_STATE") or "/tmp/htcondor-stub-%d" % os.getuid()
IN_QUEUE = (1, 2, 5)  # Idle, Running, Held; Removed (3) and Completed (4) go to the history


def jobfile(cid):
    return os.path.join(STATE, "jobs", "%d.json" % cid)


class Lock:
    def __enter__(self):
        os.makedirs(os.path.join(STATE, "jobs"), exist_ok=True)
        self.f = open(os.path.join(STATE, "lock"), "w")
        fcntl.flock(self.f, fcntl.LOCK_EX)

    def __exit__(self, *exc):
        self.f.close()


def load(cid):
    try:
        with open(jobfile(cid)) as f:
            return json.load(f)
    except (OSError, ValueError):
        return None


def save(job):
    with open(jobfile(job["ClusterId"]) + ".tmp", "w") as f:
        json.dump(job, f, indent=1)
    os.replace(jobfile(job["ClusterId"]) + ".tmp", jobfile(job["ClusterId"]))


def all_jobs():
    jobs = []
    if os.path.isdir(os.path.join(STATE, "jobs")):
        for name in os.listdir(os.path.join(STATE, "jobs")):
            if name.endswith(".json"):
                job = load(int(name[:-5]))
                if job:
                    jobs.append(job)
    return sorted(jobs, key=lambda j: j["ClusterId"])


def userlog(job, text):
    if job.get("UserLog"):
        with open(os.path.join(job["Iwd"], job["UserLog"]), "a") as f:
            f.write("Job %d.0 %s at %s\n" % (job["ClusterId"], text, time.strftime("%Y-%m-%d %H:%M:%S")))


# ---------------------------------------------------------------- ads and their output forms
def ad_job(job):
    keys = ["ClusterId", "ProcId", "JobStatus", "RemoteHost", "LastRemoteHost", "Owner", "Cmd", "Arguments", "Iwd",
            "RequestCpus", "QDate", "JobStartDate", "CompletionDate", "ExitCode", "HoldReason"]
    return [(k, job[k]) for k in keys if k in job]


def ads_slots():
    cpus = os.cpu_count() or 1
    mem = 1024
    try:
        with open("/proc/meminfo") as f:
            mem = int(f.readline().split()[1]) // 1024
    except (OSError, ValueError, IndexError):
        pass
    disk = shutil.disk_usage("/").free // 1024
    running = [j for j in all_jobs() if j["JobStatus"] == 2]
    common = [("Machine", HOST), ("UidDomain", HOST), ("COLLECTOR_HOST_STRING", HOST), ("OpSys", "LINUX"),
              ("Arch", "X86_64"), ("CondorVersion", VERSION), ("TotalCpus", float(cpus)), ("TotalSlots", 1 + len(running)),
              ("TotalMemory", mem), ("TotalDisk", disk), ("KFlops", 1000000)]
    ads = [[("Name", SLOT), ("SlotID", 1), ("SlotType", "Partitionable"), ("PartitionableSlot", True),
            ("State", "Unclaimed"), ("Activity", "Idle"), ("Cpus", cpus), ("TotalSlotCpus", cpus), ("Memory", mem),
            ("TotalSlotMemory", mem), ("TotalSlotDisk", float(disk))] + common]
    for n, job in enumerate(running, 1):
        ads.append([("Name", "slot1_%d@%s" % (n, HOST)), ("SlotID", 1), ("SlotType", "Dynamic"),
                    ("PartitionableSlot", False), ("State", "Claimed"), ("Activity", "Busy"),
                    ("Cpus", job.get("RequestCpus", 1)), ("TotalSlotCpus", job.get("RequestCpus", 1)), ("Memory", 0),
                    ("TotalSlotMemory", 0), ("TotalSlotDisk", 0.0), ("JobId", "%d.0" % job["ClusterId"])] + common)
    return ads


def value(ad, name):
    for k, v in ad:
        if k.lower() == name.lower():
            return v
    return None


def text(v):
    if v is None:
        return "undefined"
    if isinstance(v, bool):
        return "true" if v else "false"
    return str(v)


def xml(ads, attributes=None):
    out = ['<?xml version="1.0"?>', '<!DOCTYPE classads SYSTEM "classads.dtd">', "<classads>"]
    for ad in ads:
        out.append("<c>")
        for k, v in ad:
            if attributes and k.lower() not in attributes:
                continue
            if isinstance(v, bool):
                out.append('    <a n="%s"><b v="%s"/></a>' % (k, "t" if v else "f"))
            elif isinstance(v, int):
                out.append('    <a n="%s"><i>%d</i></a>' % (k, v))
            elif isinstance(v, float):
                out.append('    <a n="%s"><r>%s</r></a>' % (k, repr(v)))
            else:
                out.append('    <a n="%s"><s>%s</s></a>' % (k, escape(str(v))))
        out.append("</c>")
    out.append("</classads>")
    return "\n".join(out) + "\n"


def report(args, ads, table):
    """Prints ads in the form the arguments ask for: -xml [-attributes a,b], -af a b, -long, or a table."""
    if "-version" in args:
        print(VERSION)
        return 0
    if "-af" in args or "-autoformat" in args:
        i = args.index("-af") if "-af" in args else args.index("-autoformat")
        names = [a for a in args[i + 1:] if not a.startswith("-")]
        lines = [" ".join(text(value(ad, n)) for n in names) if len(names) > 1 else
                 ("" if value(ad, names[0]) is None else text(value(ad, names[0])))
                 for ad in ads] if names else []
        sys.stdout.write("\n".join(lines))  # no newline after the last line: callers parse the bare value
        return 0
    if "-xml" in args:
        attributes = None
        if "-attributes" in args and args.index("-attributes") + 1 < len(args):
            attributes = [a.strip().lower() for a in args[args.index("-attributes") + 1].split(",")]
        sys.stdout.write(xml(ads, attributes))
        return 0
    if "-long" in args or "-l" in args:
        for ad in ads:
            print("\n".join("%s = %s" % (k, '"%s"' % v if isinstance(v, str) else text(v)) for k, v in ad) + "\n")
        return 0
    print(table(ads))
    return 0


def job_ids(args):
    """Job ids named on the command line, as 12 or 12.0 (attribute names and formats are never numbers)."""
    return [int(m.group(1)) for m in (re.fullmatch(r"(\d+)(\.\d+)?", a) for a in args) if m]


def job_table(ads):
    rows = [" ID       OWNER      ST  HOST                 CMD"]
    for ad in ads:
        rows.append(" %-8s %-10s %-3s %-20s %s" % ("%d.0" % value(ad, "ClusterId"), text(value(ad, "Owner")),
                                                   "?IRXCH"[value(ad, "JobStatus")], text(value(ad, "RemoteHost") or value(ad, "LastRemoteHost") or ""),
                                                   text(value(ad, "Cmd"))))
    return "\n".join(rows) + "\n%d jobs" % len(ads)


# ---------------------------------------------------------------- the five tools
def condor_q(args):
    ids = job_ids(args)
    jobs = [j for j in all_jobs() if j["JobStatus"] in IN_QUEUE and (not ids or j["ClusterId"] in ids)]
    if "-analyze" in args:
        for j in jobs:
            print("Job %d.0: " % j["ClusterId"] + ("running on " + j.get("RemoteHost", "") if j["JobStatus"] == 2 else
                  "idle, waiting to start" if requirements_met(j["Requirements"]) else
                  "idle, no machine of the pool matches its requirements: " + j["Requirements"]))
        return 0
    return report(args, [ad_job(j) for j in jobs], job_table)


def condor_history(args):
    ids = job_ids(args)
    jobs = [j for j in all_jobs() if j["JobStatus"] not in IN_QUEUE and (not ids or j["ClusterId"] in ids)]
    return report(args, [ad_job(j) for j in reversed(jobs)], job_table)


def condor_status(args):
    if "-collector" in args:
        print("%-30s %-20s %s" % ("Name", "Machine", "HostsTotal"))
        print("%-30s %-20s %d" % (os.environ.get("HTCONDOR_STUB_POOL", "StubPool") + "@" + HOST, HOST, 1))
        return 0
    if "-total" in args:
        ads = ads_slots()
        states = [value(a, "State") for a in ads]
        print("%-12s %6s %8s %10s" % ("", "Total", "Claimed", "Unclaimed"))
        print("%-12s %6d %8d %10d" % ("X86_64/LINUX", len(ads), states.count("Claimed"), states.count("Unclaimed")))
        return 0
    return report(args, ads_slots(), lambda ads: "\n".join(
        ["%-24s %-6s %-7s %-10s %s" % ("Name", "OpSys", "Arch", "State", "Cpus")] +
        ["%-24s %-6s %-7s %-10s %s" % (value(a, "Name"), value(a, "OpSys"), value(a, "Arch"), value(a, "State"),
                                        value(a, "Cpus")) for a in ads]))


def condor_rm(args):
    ids = job_ids(args)
    if not ids:
        print("ERROR: no job id given", file=sys.stderr)
        return 1
    failed = 0
    for cid in ids:
        with Lock():
            job = load(cid)
            if not job or job["JobStatus"] not in IN_QUEUE:
                print("Job %d.0 not found in the queue" % cid, file=sys.stderr)
                failed = 1
                continue
            if job.get("pid"):
                try:
                    os.killpg(job["pid"], signal.SIGKILL)
                except OSError:
                    pass
            if "RemoteHost" in job:
                job["LastRemoteHost"] = job.pop("RemoteHost")
            job["JobStatus"], job["CompletionDate"] = 3, int(time.time())
            save(job)
            userlog(job, "removed by condor_rm")
            shutil.rmtree(os.path.join(STATE, "scratch", str(cid)), ignore_errors=True)
            print("Job %d.0 marked for removal" % cid)
    return failed


def parse_submit(path):
    cmds, queued = {}, False
    with open(path) as f:
        for line in f:
            line = line.strip()
            if not line or line.startswith("#"):
                continue
            if re.fullmatch(r"queue(\s+\d+)?", line, re.I):
                queued = True
            elif "=" in line:
                key, val = line.split("=", 1)
                cmds[key.strip().lower()] = val.strip()
            else:
                raise ValueError("cannot parse line in submit file: " + line)
    if not queued:
        raise ValueError("no queue command in submit file")
    return cmds


def split_arguments(val):
    """arguments = "a 'b c'" (double-quoted: single quotes group) or plain a b c."""
    val = val.strip()
    if len(val) >= 2 and val[0] == '"' and val[-1] == '"':
        out, cur, quoted, inside, i = [], "", False, val[1:-1], 0
        while i < len(inside):
            c = inside[i]
            if c == "'":
                if quoted and inside[i + 1:i + 2] == "'":
                    cur += "'"
                    i += 1
                else:
                    quoted = not quoted
                    if not quoted and cur == "":
                        out.append("")
            elif c.isspace() and not quoted:
                if cur:
                    out.append(cur)
                cur = ""
            else:
                cur += c
            i += 1
        if cur:
            out.append(cur)
        return out
    return val.split()


def input_entries(val):
    """transfer_input_files: comma-separated paths; a trailing / or \\. means the folder's contents."""
    entries = []
    for e in val.split(","):
        e = e.strip()
        if e:
            contents = e.endswith(("/", "\\", "/.", "\\."))
            entries.append((e.rstrip("./\\") if contents else e, contents))
    return entries


def requirements_met(expr):
    if not expr:
        return True
    py = expr.replace("TARGET.", "").replace("MY.", "").replace("&&", " and ").replace("||", " or ").replace("!=", " != ")
    names = {"OpSys": "LINUX", "Machine": HOST, "Arch": "X86_64", "Cpus": os.cpu_count() or 1, "Memory": 1 << 20,
             "true": True, "false": False}
    try:
        return bool(eval(py, {"__builtins__": {}}, names))
    except Exception:
        return True  # what this stand-in can't evaluate it lets pass


def condor_submit(args):
    files = [a for a in args if not a.startswith("-")]
    if not files:
        print("ERROR: no submit file given", file=sys.stderr)
        return 1
    try:
        cmds = parse_submit(files[-1])
        iwd = os.path.abspath(cmds.get("initialdir", "."))
        exe = cmds.get("executable", "")
        if not os.path.isfile(exe):
            raise ValueError("executable not found: " + exe)
        for path, _ in input_entries(cmds.get("transfer_input_files", "")):
            if not os.path.exists(path):
                raise ValueError("transfer_input_files: not found: " + path)
    except (OSError, ValueError) as e:
        print("ERROR: " + str(e), file=sys.stderr)
        return 1
    with Lock():
        cid = 1 + max([j["ClusterId"] for j in all_jobs()] + [0])
        job = {"ClusterId": cid, "ProcId": 0, "JobStatus": 1, "Owner": os.environ.get("USER", "user"), "Cmd": exe,
               "Arguments": cmds.get("arguments", ""), "Iwd": iwd, "RequestCpus": int(cmds.get("request_cpus", "1") or 1),
               "QDate": int(time.time()), "Requirements": cmds.get("requirements", ""),
               "Output": cmds.get("output", ""), "Error": cmds.get("error", ""), "UserLog": cmds.get("log", ""),
               "TransferInput": cmds.get("transfer_input_files", ""), "TransferOutput": cmds.get("transfer_output_files", "")}
        save(job)
    userlog(job, "submitted from host " + HOST)
    subprocess.Popen([sys.executable, os.path.abspath(__file__), "--run-job", str(cid)], stdin=subprocess.DEVNULL,
                     stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL, start_new_session=True, cwd=STATE)
    if "-terse" in args:
        print("%d.0 - %d.0" % (cid, cid))
    else:
        print("Submitting job(s).\n1 job(s) submitted to cluster %d." % cid)
    return 0


def run_job(cid):
    """Runs in the background (own session): starts the job, copies its files in and out, records its end."""
    job = load(cid)
    if not job or not requirements_met(job["Requirements"]):
        return  # stays idle, as a job no machine of the pool matches
    time.sleep(float(os.environ.get("HTCONDOR_STUB_START_DELAY", "1")))
    scratch = os.path.join(STATE, "scratch", str(cid))
    with Lock():
        job = load(cid)
        if job["JobStatus"] != 1:
            return
        job.update(JobStatus=2, RemoteHost=SLOT, LastRemoteHost=SLOT, JobStartDate=int(time.time()), pid=os.getpid())
        save(job)
    userlog(job, "executing on host " + SLOT)
    os.makedirs(scratch, exist_ok=True)
    iwd = job["Iwd"]
    out = open(os.path.join(iwd, job["Output"]), "w") if job["Output"] else subprocess.DEVNULL
    err = open(os.path.join(iwd, job["Error"]), "w") if job["Error"] else subprocess.DEVNULL
    try:
        for path, contents in input_entries(job["TransferInput"]):
            path = os.path.join(iwd, path)
            for src in ([os.path.join(path, n) for n in os.listdir(path)] if contents else [path]):
                dst = os.path.join(scratch, os.path.basename(src))
                shutil.copytree(src, dst, dirs_exist_ok=True) if os.path.isdir(src) else shutil.copy2(src, dst)
        code = subprocess.call([job["Cmd"]] + split_arguments(job["Arguments"]), cwd=scratch, stdout=out, stderr=err,
                               stdin=subprocess.DEVNULL, env=dict(os.environ, _CONDOR_SCRATCH_DIR=scratch))
    except OSError as e:
        code = 1
        if err is not subprocess.DEVNULL:
            err.write("job could not be started (%s): %s\n" % (job["Cmd"], e))
    missing = []
    for name in [n.strip() for n in job["TransferOutput"].split(",") if n.strip()]:
        src, dst = os.path.join(scratch, name), os.path.join(iwd, os.path.basename(name))
        if os.path.isdir(src):
            shutil.copytree(src, dst, dirs_exist_ok=True)
        elif os.path.isfile(src):
            shutil.copy2(src, dst)
        else:
            missing.append(name)
            if err is not subprocess.DEVNULL:
                err.write("transfer_output_files: %s was not written by the job\n" % name)
    for f in (out, err):
        if f is not subprocess.DEVNULL:
            f.close()
    with Lock():
        job = load(cid)
        if job["JobStatus"] == 2:
            job.pop("RemoteHost", None)
            if missing:  # as HTCondor does, a job whose named output is missing is held (it stays in the queue)
                job.update(JobStatus=5, HoldReason="Error from %s: failed to transfer output: %s was not written by "
                           "the job" % (SLOT, ", ".join(missing)), pid=0)
            else:
                job.update(JobStatus=4, ExitCode=code, CompletionDate=int(time.time()), pid=0)
            save(job)
            userlog(job, "was held: " + job["HoldReason"] if missing else "terminated normally with return value %d" % code)
    shutil.rmtree(scratch, ignore_errors=True)


TOOLS = {"condor_submit": condor_submit, "condor_q": condor_q, "condor_status": condor_status, "condor_rm": condor_rm,
         "condor_history": condor_history}


def main(tool):
    return TOOLS[tool](sys.argv[1:])


if __name__ == "__main__":
    if sys.argv[1:2] == ["--run-job"]:
        run_job(int(sys.argv[2]))
