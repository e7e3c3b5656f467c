// Plain stand-in for the game server that the 003_TALTENIA controller starts as craftbukkit.jar.
// It is not a game: there is no world, no simulation and no game protocol. It keeps the files the
// controller reads (server.properties, <level>/level.dat, uid.dat, players/NAME.dat as gzip NBT,
// ops.txt, banned-players.txt, white-list.txt), takes one plain-text TCP connection per player on
// 127.0.0.1:server-port (first line the name, then chat lines or /commands), runs the console
// commands the controller sends on its input, and prints log lines in the form the controller parses.

import java.io.*;
import java.net.*;
import java.nio.ByteBuffer;
import java.nio.charset.StandardCharsets;
import java.nio.file.*;
import java.time.LocalDateTime;
import java.time.format.DateTimeFormatter;
import java.util.*;
import java.util.zip.GZIPInputStream;
import java.util.zip.GZIPOutputStream;

public class StandInServer {
    static final String OPS = "ops.txt", BANNED = "banned-players.txt", WHITE = "white-list.txt";
    static final DateTimeFormatter STAMP = DateTimeFormatter.ofPattern("yyyy-MM-dd HH:mm:ss");
    static final PrintStream OUT = new PrintStream(new FileOutputStream(FileDescriptor.out), true, StandardCharsets.UTF_8);
    static final Object LOCK = new Object();
    static final Map<String, Player> online = new LinkedHashMap<>();   // lower-case name -> player
    static final Map<String, List<String>> lists = new HashMap<>();     // list file -> names
    static final Map<String, String> USAGE = new LinkedHashMap<>();
    static Properties props = new Properties();
    static Path level;
    static Map<String, Object> levelRoot;
    static int maxPlayers, nextEntityId = 1;
    static long timeBase, timeSetAt;

    static {
        String[] usages = { "stop", "list", "say <message>", "tell <player> <message>", "kick <player>",
            "ban <player>", "pardon <player>", "op <player>", "deop <player>", "whitelist <add|remove> <player>",
            "gamemode <player> <0|1|2>", "xp <player> <amount>", "give <player> <id> [amount]",
            "tp <player> <target>", "time set <value>", "save-all", "reload", "help" };
        for (String u : usages) USAGE.put(u.split(" ")[0], u);
    }

    /** An NBT list: its element type is kept so an empty list is written back as it was read. */
    static class Tags extends ArrayList<Object> {
        final byte type;
        Tags(byte type) { this.type = type; }
    }

    static class Player {
        final String name;
        final Socket socket;
        final PrintWriter out;
        final Map<String, Object> data;   // the players/NAME.dat compound
        String reason = "disconnect.quitting";
        Player(String name, Socket socket, PrintWriter out, Map<String, Object> data) {
            this.name = name; this.socket = socket; this.out = out; this.data = data;
        }
    }

    /** A command that cannot run; its message is the line printed. */
    static class Fail extends RuntimeException {
        Fail(String message) { super(message); }
    }

    static void log(String message) {
        synchronized (OUT) {
            OUT.println(LocalDateTime.now().format(STAMP) + " [INFO] " + message);
            OUT.flush();
        }
    }

    public static void main(String[] args) throws IOException {
        long started = System.currentTimeMillis();
        log("Starting stand-in game server (not a game)");
        loadSettings();
        int port = Integer.parseInt(prop("server-port", "25565"));
        level = Paths.get(prop("level-name", "world"));
        log("Preparing level \"" + level + "\"");
        Files.createDirectories(level.resolve("players"));
        Path levelDat = level.resolve("level.dat");
        levelRoot = Files.exists(levelDat) ? readNbt(levelDat) : newLevel();
        timeBase = ((Number) levelData().getOrDefault("Time", 0L)).longValue();
        timeSetAt = System.currentTimeMillis();
        Path uid = level.resolve("uid.dat");
        if (!Files.exists(uid)) {
            UUID u = UUID.randomUUID();
            Files.write(uid, ByteBuffer.allocate(16).putLong(u.getMostSignificantBits()).putLong(u.getLeastSignificantBits()).array());
        }
        saveAll();
        ServerSocket server = new ServerSocket(port, 50, InetAddress.getLoopbackAddress());
        log("Listening for players on 127.0.0.1:" + port + ", max-players " + maxPlayers);
        Thread acceptor = new Thread(() -> {
            try {
                while (true) {
                    Socket s = server.accept();
                    new Thread(() -> session(s)).start();
                }
            } catch (IOException e) {
                log("Stopped accepting players: " + e.getMessage());
            }
        });
        acceptor.setDaemon(true);
        acceptor.start();
        log(String.format(Locale.ROOT, "Done (%.3fs)! For help, type \"help\"", (System.currentTimeMillis() - started) / 1000.0));
        BufferedReader in = new BufferedReader(new InputStreamReader(System.in, StandardCharsets.UTF_8));
        for (String line; (line = in.readLine()) != null; ) {
            if (!line.isBlank()) synchronized (LOCK) { command("CONSOLE", line.trim()); }
        }
        // The input closed with the controller: same as stop.
        synchronized (LOCK) { command("CONSOLE", "stop"); }
    }

    static String prop(String key, String fallback) {
        String value = props.getProperty(key, "").trim();
        return value.isEmpty() ? fallback : value;
    }

    /** Reads server.properties and the three list files; a missing list file is created empty. */
    static void loadSettings() throws IOException {
        Properties p = new Properties();
        Path file = Paths.get("server.properties");
        if (Files.exists(file)) try (Reader r = Files.newBufferedReader(file, StandardCharsets.UTF_8)) { p.load(r); }
        props = p;
        maxPlayers = Integer.parseInt(prop("max-players", "20"));
        for (String name : new String[] { OPS, BANNED, WHITE }) {
            Path f = Paths.get(name);
            List<String> names = new ArrayList<>();
            if (Files.exists(f)) {
                for (String line : Files.readAllLines(f, StandardCharsets.UTF_8)) if (!line.isBlank()) names.add(line.trim());
            } else {
                Files.createFile(f);
            }
            lists.put(name, names);
        }
    }

    static boolean listed(String file, String name) {
        return lists.get(file).stream().anyMatch(name::equalsIgnoreCase);
    }

    /** Adds or removes a name and rewrites the file, one name a line; false when nothing changed. */
    static boolean setListed(String file, String name, boolean on) throws IOException {
        List<String> names = lists.get(file);
        if (listed(file, name) == on) return false;
        if (on) names.add(name); else names.removeIf(name::equalsIgnoreCase);
        Files.write(Paths.get(file), names, StandardCharsets.UTF_8);
        return true;
    }

    static String refusal(String name) {
        if (!name.matches("[A-Za-z0-9_]{1,16}")) return "Invalid name: use 1 to 16 letters, digits or _";
        if (listed(BANNED, name)) return "You are banned from this server!";
        if (Boolean.parseBoolean(prop("white-list", "false")) && !listed(WHITE, name)) return "You are not white-listed on this server!";
        if (online.containsKey(name.toLowerCase(Locale.ROOT))) return name + " is already logged in";
        if (online.size() >= maxPlayers) return "The server is full!";
        return null;
    }

    /** One player's connection: first line the name, then chat lines or /commands. */
    static void session(Socket socket) {
        Player p = null;
        try (socket) {
            BufferedReader in = new BufferedReader(new InputStreamReader(socket.getInputStream(), StandardCharsets.UTF_8));
            PrintWriter out = new PrintWriter(new OutputStreamWriter(socket.getOutputStream(), StandardCharsets.UTF_8), true);
            String name = in.readLine();
            if (name == null) return;
            name = name.trim();
            String address = socket.getRemoteSocketAddress().toString();
            synchronized (LOCK) {
                String refused = refusal(name);
                if (refused != null) {
                    log("Disconnecting " + name + " [" + address + "]: " + refused);
                    out.println(refused);
                    return;
                }
                p = new Player(name, socket, out, loadPlayer(name));
                online.put(name.toLowerCase(Locale.ROOT), p);
                List<?> pos = (List<?>) p.data.get("Pos");
                log(name + " [" + address + "] logged in with entity id " + nextEntityId++ + " at ([" + level + "] "
                    + pos.get(0) + ", " + pos.get(1) + ", " + pos.get(2) + ")");
            }
            for (String line; (line = in.readLine()) != null; ) {
                line = line.trim();
                if (line.isEmpty()) continue;
                synchronized (LOCK) {
                    if (line.startsWith("/")) {
                        log(name + " issued server command: " + line);
                        if (listed(OPS, name)) command(name, line.substring(1));
                        else out.println("You do not have permission to use " + line);
                    } else {
                        log("<" + name + "> " + line);
                        broadcast("<" + name + "> " + line);
                    }
                }
            }
        } catch (IOException e) {
            // A kick, a ban or a dropped connection ends the loop; the leave line follows below.
            if (p == null) log("Connection from " + socket.getRemoteSocketAddress() + " failed: " + e.getMessage());
        } finally {
            if (p != null) synchronized (LOCK) {
                // Not saved on leaving: the controller edits a player's file and then kicks them,
                // so the file must hold the edit when they join again.
                online.remove(p.name.toLowerCase(Locale.ROOT));
                log(p.name + " lost connection: " + p.reason);
            }
        }
    }

    static void broadcast(String line) {
        for (Player p : online.values()) p.out.println(line);
    }

    static void disconnect(Player p, String reason) {
        p.reason = reason;
        p.out.println(reason);
        try { p.socket.close(); } catch (IOException e) { /* already closed */ }
    }

    static Player player(String name) {
        Player p = online.get(name.toLowerCase(Locale.ROOT));
        if (p == null) throw new Fail("Player " + name + " is not online");
        return p;
    }

    static int number(String s, int min, int max) {
        try {
            int n = Integer.parseInt(s);
            if (n >= min && n <= max) return n;
        } catch (NumberFormatException e) {
            // reported below
        }
        throw new Fail("'" + s + "' is not a number from " + min + " to " + max);
    }

    /** A game mode given as 0, 1, 2 or as its word. */
    static int gameMode(String s) {
        int i = List.of("survival", "creative", "adventure").indexOf(s.toLowerCase(Locale.ROOT));
        return i >= 0 ? i : number(s, 0, 2);
    }

    /** Runs one command from the console (sender CONSOLE) or from an operator (sender the name). */
    static void command(String sender, String line) {
        if (line.startsWith("/")) line = line.substring(1);
        String[] a = line.trim().split("\\s+");
        String c = a[0].toLowerCase(Locale.ROOT);
        String by = sender + ": ";
        try {
            int needed = USAGE.containsKey(c) ? USAGE.get(c).split(" ").length - (USAGE.get(c).endsWith("]") ? 1 : 0) : 0;
            if (a.length < needed) throw new Fail("Usage: " + USAGE.get(c));
            Player p;
            switch (c) {
                case "stop":
                    log("Stopping server");
                    saveAll();
                    log("Saved " + online.size() + " online players and level \"" + level + "\"");
                    System.exit(0);
                    break;
                case "list":
                    List<String> names = new ArrayList<>();
                    for (Player o : online.values()) names.add(o.name);
                    log("There are " + names.size() + "/" + maxPlayers + " players online: " + String.join(", ", names));
                    break;
                case "say":
                    String said = "[" + sender + "] " + line.trim().split("\\s+", 2)[1];
                    log(said);
                    broadcast(said);
                    break;
                case "tell":
                    p = player(a[1]);
                    String told = "[" + sender + "->" + p.name + "] " + line.trim().split("\\s+", 3)[2];
                    p.out.println(told);
                    log(told);
                    break;
                case "kick":
                    p = player(a[1]);
                    log(by + "Kicking " + p.name);
                    disconnect(p, "Kicked by admin");
                    break;
                case "ban":
                    log(setListed(BANNED, a[1], true) ? by + "Banning " + a[1] : a[1] + " is already banned");
                    p = online.get(a[1].toLowerCase(Locale.ROOT));
                    if (p != null) disconnect(p, "Banned by admin");
                    break;
                case "pardon":
                    log(setListed(BANNED, a[1], false) ? by + "Pardoning " + a[1] : a[1] + " is not banned");
                    break;
                case "op":
                    log(setListed(OPS, a[1], true) ? by + "Opping " + a[1] : a[1] + " is already an operator");
                    break;
                case "deop":
                    log(setListed(OPS, a[1], false) ? by + "De-opping " + a[1] : a[1] + " is not an operator");
                    break;
                case "whitelist":
                    boolean add = a[1].equalsIgnoreCase("add");
                    if (!add && !a[1].equalsIgnoreCase("remove")) throw new Fail("Usage: " + USAGE.get(c));
                    if (add) log(setListed(WHITE, a[2], true) ? by + "Added " + a[2] + " to white-list" : a[2] + " is already white-listed");
                    else log(setListed(WHITE, a[2], false) ? by + "Removed " + a[2] + " from white-list" : a[2] + " is not white-listed");
                    break;
                case "gamemode":
                    p = player(a[1]);
                    int mode = gameMode(a[2]);
                    p.data.put("playerGameType", mode);
                    savePlayer(p);
                    log(by + "Setting " + p.name + " to game mode " + mode);
                    break;
                case "xp":
                    p = player(a[1]);
                    int xp = number(a[2], -100000, 100000);
                    int total = Math.max(0, ((Number) p.data.getOrDefault("XpTotal", 0)).intValue() + xp);
                    p.data.put("XpTotal", total);
                    p.data.put("XpLevel", total / 17);   // stand-in rule: 17 points a level
                    savePlayer(p);
                    log(by + "Given " + xp + " experience to " + p.name + " (total " + total + ", level " + total / 17 + ")");
                    break;
                case "give":
                    p = player(a[1]);
                    int count = a.length > 3 ? number(a[3], 1, 64) : 1;
                    Tags inventory = (Tags) p.data.computeIfAbsent("Inventory", k -> list(10));
                    if (inventory.size() >= 36) throw new Fail(p.name + "'s inventory is full");
                    inventory.add(compound("id", a[2].matches("\\d{1,4}") ? (Object) Short.valueOf(a[2]) : a[2],
                        "Count", (byte) count, "Damage", (short) 0, "Slot", (byte) inventory.size()));
                    savePlayer(p);
                    log(by + "Giving " + p.name + " some " + count + " (" + a[2] + ")");
                    break;
                case "tp":
                    p = player(a[1]);
                    Player target = player(a[2]);
                    p.data.put("Pos", list(6, ((List<?>) target.data.get("Pos")).toArray()));
                    savePlayer(p);
                    log(by + "Teleporting " + p.name + " to " + target.name);
                    break;
                case "time":
                    if (!a[1].equalsIgnoreCase("set")) throw new Fail("Usage: " + USAGE.get(c));
                    timeBase = number(a[2], 0, Integer.MAX_VALUE);
                    timeSetAt = System.currentTimeMillis();
                    log(by + "Set time to " + timeBase);
                    break;
                case "save-all":
                    log(by + "Forcing save..");
                    saveAll();
                    log(by + "Save complete: level \"" + level + "\" at time " + time() + ", " + online.size() + " players");
                    break;
                case "reload":
                    loadSettings();
                    log(by + "Reload complete: " + lists.get(OPS).size() + " ops, " + lists.get(BANNED).size() + " banned, "
                        + lists.get(WHITE).size() + " white-listed, max-players " + maxPlayers);
                    break;
                case "help":
                    for (String usage : USAGE.values()) log(usage);
                    break;
                default:
                    log("Unknown command \"" + a[0] + "\". Type \"help\" for help.");
            }
        } catch (Fail f) {
            log(f.getMessage());
        } catch (IOException | RuntimeException e) {
            log("Command \"" + line + "\" failed: " + e);
        }
    }

    static long time() {
        return timeBase + (System.currentTimeMillis() - timeSetAt) / 50;
    }

    @SuppressWarnings("unchecked")
    static Map<String, Object> levelData() {
        return (Map<String, Object>) levelRoot.get("Data");
    }

    static Map<String, Object> compound(Object... keysAndValues) {
        Map<String, Object> map = new LinkedHashMap<>();
        for (int i = 0; i < keysAndValues.length; i += 2) map.put((String) keysAndValues[i], keysAndValues[i + 1]);
        return map;
    }

    static Tags list(int type, Object... values) {
        Tags list = new Tags((byte) type);
        list.addAll(Arrays.asList(values));
        return list;
    }

    static Map<String, Object> newLevel() {
        String seed = prop("level-seed", "");
        return compound("Data", compound("LevelName", level.getFileName().toString(),
            "RandomSeed", seed.isEmpty() ? new Random().nextLong() : (long) seed.hashCode(),
            "GameType", gameMode(prop("gamemode", "0")),
            "SpawnX", 0, "SpawnY", 64, "SpawnZ", 0, "Time", 0L, "LastPlayed", System.currentTimeMillis()));
    }

    static double spawn(String key, double fallback) {
        return ((Number) levelData().getOrDefault(key, fallback)).doubleValue();
    }

    static Path playerFile(String name) {
        return level.resolve("players").resolve(name + ".dat");
    }

    /** The player's saved values, or new ones at the level's spawn (written at once). */
    static Map<String, Object> loadPlayer(String name) throws IOException {
        Path f = playerFile(name);
        if (Files.exists(f)) return readNbt(f);
        Map<String, Object> d = compound("Pos", list(6, spawn("SpawnX", 0) + 0.5, spawn("SpawnY", 64), spawn("SpawnZ", 0) + 0.5),
            "Health", (short) 20, "foodLevel", 20, "XpLevel", 0, "XpTotal", 0, "XpP", 0f,
            "playerGameType", gameMode(prop("gamemode", "0")), "Inventory", list(10));
        writeNbt(f, d);
        return d;
    }

    static void savePlayer(Player p) throws IOException {
        writeNbt(playerFile(p.name), p.data);
    }

    static void saveAll() throws IOException {
        levelData().put("Time", time());
        levelData().put("LastPlayed", System.currentTimeMillis());
        writeNbt(level.resolve("level.dat"), levelRoot);
        for (Player p : online.values()) savePlayer(p);
    }

    // Big-endian NBT in a gzip stream: a root compound with an empty name.
    @SuppressWarnings("unchecked")
    static Map<String, Object> readNbt(Path f) throws IOException {
        try (DataInputStream in = new DataInputStream(new BufferedInputStream(new GZIPInputStream(Files.newInputStream(f))))) {
            if (in.readByte() != 10) throw new IOException(f + " does not start with a compound");
            in.readUTF();
            return (Map<String, Object>) read(in, 10);
        }
    }

    static Object read(DataInputStream in, int type) throws IOException {
        switch (type) {
            case 1: return in.readByte();
            case 2: return in.readShort();
            case 3: return in.readInt();
            case 4: return in.readLong();
            case 5: return in.readFloat();
            case 6: return in.readDouble();
            case 7: { byte[] b = new byte[in.readInt()]; in.readFully(b); return b; }
            case 8: return in.readUTF();
            case 9: {
                Tags list = new Tags(in.readByte());
                for (int n = in.readInt(); n > 0; n--) list.add(read(in, list.type));
                return list;
            }
            case 10: {
                Map<String, Object> map = new LinkedHashMap<>();
                for (byte t; (t = in.readByte()) != 0; ) {
                    String key = in.readUTF();
                    map.put(key, read(in, t));
                }
                return map;
            }
            case 11: { int[] v = new int[in.readInt()]; for (int i = 0; i < v.length; i++) v[i] = in.readInt(); return v; }
            default: throw new IOException("Unknown NBT tag type " + type);
        }
    }

    static byte type(Object v) {
        return (byte) (v instanceof Byte ? 1 : v instanceof Short ? 2 : v instanceof Integer ? 3 : v instanceof Long ? 4
            : v instanceof Float ? 5 : v instanceof Double ? 6 : v instanceof byte[] ? 7 : v instanceof String ? 8
            : v instanceof Tags ? 9 : v instanceof Map ? 10 : 11);
    }

    static void writeNbt(Path f, Map<String, Object> root) throws IOException {
        try (DataOutputStream out = new DataOutputStream(new BufferedOutputStream(new GZIPOutputStream(Files.newOutputStream(f))))) {
            out.writeByte(10);
            out.writeUTF("");
            write(out, root);
        }
    }

    @SuppressWarnings("unchecked")
    static void write(DataOutputStream out, Object v) throws IOException {
        switch (type(v)) {
            case 1: out.writeByte((Byte) v); break;
            case 2: out.writeShort((Short) v); break;
            case 3: out.writeInt((Integer) v); break;
            case 4: out.writeLong((Long) v); break;
            case 5: out.writeFloat((Float) v); break;
            case 6: out.writeDouble((Double) v); break;
            case 7: out.writeInt(((byte[]) v).length); out.write((byte[]) v); break;
            case 8: out.writeUTF((String) v); break;
            case 9: {
                Tags list = (Tags) v;
                out.writeByte(list.type);
                out.writeInt(list.size());
                for (Object e : list) write(out, e);
                break;
            }
            case 10:
                for (Map.Entry<String, Object> e : ((Map<String, Object>) v).entrySet()) {
                    out.writeByte(type(e.getValue()));
                    out.writeUTF(e.getKey());
                    write(out, e.getValue());
                }
                out.writeByte(0);
                break;
            default: { int[] ints = (int[]) v; out.writeInt(ints.length); for (int i : ints) out.writeInt(i); }
        }
    }
}
